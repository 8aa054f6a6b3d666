/*
 * Defines uppercase HTTP method names as string constants, spelled as HTTP writes them.
 */
namespace JALLAZO.Entities.Constants
{
    public static class Verbs
    {
        public const string Get = "GET";
        public const string Post = "POST";
        public const string Put = "PUT";
        public const string Delete = "DELETE";
    }
}
