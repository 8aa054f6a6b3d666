/*
 * Builds the detail object for one announcement by copying its fields from an AnunciosViewModel.
 */
namespace Galmezo.ViewModels
{
    public class DetalleAnuncio
    {
        public int IdAnuncio { get; set; }
        public string Titulo { get; set; }
        public string Contacto { get; set; }
        public string DescripcionCorta { get; set; }
        public string DescripcionLarga { get; set; }
        public string Foto { get; set; }

        /// <summary>
        /// Copies the six shared fields one to one and leaves Fecha behind; a null anuncio throws
        /// on the first read.
        /// </summary>
        public DetalleAnuncio(AnunciosViewModel anuncio)
        {
            IdAnuncio = anuncio.IdAnuncio;
            Titulo = anuncio.Titulo;
            Contacto = anuncio.Contacto;
            DescripcionCorta = anuncio.DescripcionCorta;
            DescripcionLarga = anuncio.DescripcionLarga;
            Foto = anuncio.Foto;
        }
    }
}
