/*
 * Detail object for one business entry, copied from an EmpresaViewModel, including the two flags
 * that mark it as a place to eat and a place to sleep.
 */
namespace Galmezo.ViewModels
{
    public class DetalleDondeDormirViewModel
    {
        public int IdEmpresa { get; set; }
        public string Titulo { get; set; }
        public int IdTipoEmpresa { get; set; }
        public string Telefono { get; set; }
        public string Direccion { get; set; }
        public string Descripcion { get; set; }
        public string Foto { get; set; }
        public bool DondeComer { get; set; }
        public bool DondeDormir { get; set; }

        /// <summary>
        /// Copies all nine properties one to one with no conversion; a null item throws on the
        /// first property read.
        /// </summary>
        public DetalleDondeDormirViewModel(EmpresaViewModel item)
        {
            IdEmpresa = item.IdEmpresa;
            Titulo = item.Titulo;
            IdTipoEmpresa = item.IdTipoEmpresa;
            Telefono = item.Telefono;
            Direccion = item.Direccion;
            Descripcion = item.Descripcion;
            Foto = item.Foto;
            DondeComer = item.DondeComer;
            DondeDormir = item.DondeDormir;
        }
    }
}
