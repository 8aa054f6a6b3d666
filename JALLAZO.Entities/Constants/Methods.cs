/*
 * Names service operations as string constants, where nameof makes each value equal its own
 * identifier, so GetById is "GetById", matching the path segments appended in UrlServices.
 */
namespace JALLAZO.Entities.Constants
{
    public static class Methods
    {
        public const string GetById = nameof(GetById);
        public const string GetAll = nameof(GetAll);
        public const string GetAllPagination = nameof(GetAllPagination);
        public const string Insert = nameof(Insert);
        public const string Update = nameof(Update);
        public const string DeleteById = nameof(DeleteById);
        public const string EnviarIncidencia = nameof(EnviarIncidencia);
        public const string EnviarIncidenciaFoto = nameof(EnviarIncidenciaFoto);
    }
}
