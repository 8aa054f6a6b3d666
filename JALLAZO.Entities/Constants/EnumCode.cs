/*
 * Holds a status code enum whose only member, ValidationError, has the value 0.
 */
namespace JALLAZO.Entities.Constants
{
    public static class EnumCode
    {
        public enum StatusCode
        {
            ValidationError,
        }
    }
}
