/*
 * Builds endpoint addresses for each remote service. Every service has a constant base address and
 * a nested class whose static string fields append an operation path to that base. Each path
 * segment is spelled like a Methods constant, such as "/GetAll" or "/DeleteById", so a caller
 * picks a ready-made URL from the nested class rather than joining strings itself. The services do
 * not all expose the same operations: pagination, EnviarIncidencia and EnviarIncidenciaFoto appear
 * only in some nested classes.
 */
namespace JALLAZO.Entities.Constants
{
    public static class UrlServices
    {
        /// <summary>
        /// The base is a const string, so the interpolated fields of the nested class below can
        /// read it.
        /// </summary>
        public const string Noticias = "http://mobile.townhall.example/Services/SrvNoticias.svc";
        /// <summary>
        /// These fields are filled when the nested class is first initialized, each as the base
        /// plus a slash and an operation name, for example the Noticias base followed by "/GetAll".
        /// </summary>
        public static class MethodNoticias
        {
            public static string GetAllUrl = $"{ Noticias }/GetAll";
            public static string GetByIdUrl = $"{ Noticias }/GetById";
            public static string InsertUrl = $"{ Noticias }/Insert";
            public static string UpdateUrl = $"{ Noticias }/Update";
            /// <summary>
            /// The path ends in "/DeleteById", the same text as Methods.DeleteById, not a plain
            /// "/Delete".
            /// </summary>
            public static string DeteleUrl = $"{ Noticias }/DeleteById";
            /// <summary>
            /// Paginated listing address, the base plus "/GetAllPagination".
            /// </summary>
            public static string GetAllPagination = $"{ Noticias }/GetAllPagination";
        }

        /// <summary>
        /// Base address for the announcements service, read by the MethodAnuncios fields.
        /// </summary>
        public const string Anuncios = "http://mobile.townhall.example/Services/SrvAnuncios.svc";
        /// <summary>
        /// Offers the same six operations as MethodNoticias, with each URL built on the Anuncios
        /// base.
        /// </summary>
        public static class MethodAnuncios
        {
            public static string GetAllUrl = $"{ Anuncios }/GetAll";
            public static string GetByIdUrl = $"{ Anuncios }/GetById";
            public static string InsertUrl = $"{ Anuncios }/Insert";
            public static string UpdateUrl = $"{ Anuncios }/Update";
            public static string DeteleUrl = $"{ Anuncios }/DeleteById";
            public static string GetAllPagination = $"{ Anuncios }/GetAllPagination";
        }

        public const string Empresas = "http://mobile.townhall.example/Services/SrvEmpresas.svc";
        /// <summary>
        /// Offers no GetAllPagination field, so paged requests to this service have no address
        /// here.
        /// </summary>
        public static class MethodEmpresas
        {
            public static string GetAllUrl = $"{ Empresas }/GetAll";
            public static string GetByIdUrl = $"{ Empresas }/GetById";
            public static string InsertUrl = $"{ Empresas }/Insert";
            public static string UpdateUrl = $"{ Empresas }/Update";
            public static string DeteleUrl = $"{ Empresas }/DeleteById";
        }

        public const string Eventos = "http://mobile.townhall.example/Services/SrvEventos.svc";
        /// <summary>
        /// Has the full set of five operations plus GetAllPagination, like MethodNoticias.
        /// </summary>
        public static class MethodEventos
        {
            public static string GetAllUrl = $"{ Eventos }/GetAll";
            public static string GetByIdUrl = $"{ Eventos }/GetById";
            public static string InsertUrl = $"{ Eventos }/Insert";
            public static string UpdateUrl = $"{ Eventos }/Update";
            public static string DeteleUrl = $"{ Eventos }/DeleteById";
            public static string GetAllPagination = $"{ Eventos }/GetAllPagination";
        }

        public const string Farmacias = "http://mobile.townhall.example/Services/SrvFarmacias.svc";
        /// <summary>
        /// Like MethodEmpresas, it has only the five basic operations and no pagination address.
        /// </summary>
        public static class MethodFarmacias
        {
            public static string GetAllUrl = $"{ Farmacias }/GetAll";
            public static string GetByIdUrl = $"{ Farmacias }/GetById";
            public static string InsertUrl = $"{ Farmacias }/Insert";
            public static string UpdateUrl = $"{ Farmacias }/Update";
            public static string DeteleUrl = $"{ Farmacias }/DeleteById";
        }

        public const string HorariosAutobus = "http://mobile.townhall.example/Services/SrvHorariosAutobus.svc";
        /// <summary>
        /// Also limited to the five basic operations, with no pagination address.
        /// </summary>
        public static class MethodHorariosAutobus
        {
            public static string GetAllUrl = $"{ HorariosAutobus }/GetAll";
            public static string GetByIdUrl = $"{ HorariosAutobus }/GetById";
            public static string InsertUrl = $"{ HorariosAutobus }/Insert";
            public static string UpdateUrl = $"{ HorariosAutobus }/Update";
            public static string DeteleUrl = $"{ HorariosAutobus }/DeleteById";
        }

        /// <summary>
        /// Base address of the first incidents service.
        /// </summary>
        public const string Incidencias = "http://mobile.townhall.example/Services/SrvIncidencias.svc";
        public static class MethodIncidencias
        {
            public static string GetAllUrl = $"{ Incidencias }/GetAll";
            public static string GetByIdUrl = $"{ Incidencias }/GetById";
            public static string InsertUrl = $"{ Incidencias }/Insert";
            public static string UpdateUrl = $"{ Incidencias }/Update";
            public static string DeteleUrl = $"{ Incidencias }/DeleteById";
            public static string GetAllPagination = $"{ Incidencias }/GetAllPagination";
            /// <summary>
            /// Only this nested class offers EnviarIncidencia, the operation named by
            /// Methods.EnviarIncidencia.
            /// </summary>
            public static string EnviarIncidencia = $"{ Incidencias }/EnviarIncidencia";
        }

        public const string IncidenciasV2 = "http://mobile.townhall.example/Services/SrvIncidenciasv2.svc";
        public static class MethodIncidenciasv2
        {
            public static string GetAllUrl = $"{ Incidencias }/GetAll";
            public static string GetByIdUrl = $"{ Incidencias }/GetById";
            public static string InsertUrl = $"{ Incidencias }/Insert";
            public static string UpdateUrl = $"{ Incidencias }/Update";
            public static string DeteleUrl = $"{ Incidencias }/DeleteById";
            public static string GetAllPagination = $"{ Incidencias }/GetAllPagination";
            /// <summary>
            /// Builds the photo incident address from the IncidenciasV2 base plus
            /// "/EnviarIncidenciaFoto", the name held by Methods.EnviarIncidenciaFoto.
            /// </summary>
            public static string EnviarIncidenciaFoto = $"{ IncidenciasV2 }/EnviarIncidenciaFoto";
        }

        public const string Pregones = "http://mobile.townhall.example/Services/SrvPregones.svc";
        /// <summary>
        /// Has the same six operations as MethodNoticias, with each URL built on the Pregones base.
        /// </summary>
        public static class MethodPregones
        {
            public static string GetAllUrl = $"{ Pregones }/GetAll";
            public static string GetByIdUrl = $"{ Pregones }/GetById";
            public static string InsertUrl = $"{ Pregones }/Insert";
            public static string UpdateUrl = $"{ Pregones }/Update";
            public static string DeteleUrl = $"{ Pregones }/DeleteById";
            public static string GetAllPagination = $"{ Pregones }/GetAllPagination";
        }
    }
}
