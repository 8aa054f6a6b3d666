namespace JALLAZO.Utils.Enums
{
    /// <summary>
    /// Web service enumerations.
    /// </summary>
    public static class Enumerations
    {
        /// <summary>
        /// Enumeracion de los verbos permitidos en un servicio rest.
        /// </summary>
        public enum RestFulVerb
        {
            /// <summary>
            /// GET.
            /// </summary>
            GET,
            /// <summary>
            /// POST.
            /// </summary>
            POST,
            /// <summary>
            /// PUT.
            /// </summary>
            PUT,
            /// <summary>
            /// DELETE.
            /// </summary>
            DELETE
        }
    }
}
