namespace Galmezo.ViewModels
{
    public class EmpresaViewModel
    {
        public int IdEmpresa { get; set; }
        public int IdTipoEmpresa { get; set; }
        public string Titulo { get; set; }
        /// <summary>
        /// Display text, already prefixed with "Teléfono: ".
        /// </summary>
        public string Telefono { get; set; }
        public string Direccion { get; set; }
        public string Descripcion { get; set; }
        /// <summary>
        /// Image file name for the business type.
        /// </summary>
        public string Foto { get; set; }
        public bool DondeComer { get; set; }
        public bool DondeDormir { get; set; }
    }
}
