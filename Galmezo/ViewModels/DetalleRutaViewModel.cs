/*
 * Detail object for one route, built by copying id, type, title, difficulty, description and photo
 * from a RutaViewModel.
 */
namespace Galmezo.ViewModels
{
    public class DetalleRutaViewModel
    {
        public int IdRuta { get; set; }
        public string IdTipoRuta { get; set; }
        public string Titulo { get; set; }
        public string NivelDificultad { get; set; }
        public string DescripcionRuta { get; set; }
        public string Foto { get; set; }

        /// <summary>
        /// Copies one to one with no conversion; IdTipoRuta stays a string as in the source.
        /// </summary>
        public DetalleRutaViewModel(RutaViewModel item)
        {
            IdRuta = item.IdRuta;
            IdTipoRuta = item.IdTipoRuta;
            Titulo = item.Titulo;
            NivelDificultad = item.NivelDificultad;
            DescripcionRuta = item.DescripcionRuta;
            Foto = item.Foto;
        }
    }
}
