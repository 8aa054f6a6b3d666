/*
 * Detail object for one news item, copied from a NoticiaViewModel with the publication date turned
 * into a labelled display string.
 */
namespace Galmezo.ViewModels
{
    public class DetalleNoticiaViewModel
    {
        public string IdNoticia { get; set; }
        public string Titulo { get; set; }
        public string Descripcion { get; set; }
        public string DescripcionNoticia { get; set; }
        public string FechaPublicacion { get; set; }

        public DetalleNoticiaViewModel(NoticiaViewModel item)
        {
            IdNoticia = item.IdNoticia;
            Titulo = item.Titulo;
            Descripcion = item.Descripcion;
            // A source value X becomes "Fecha Publicación: X"; a null date leaves just the label.
            FechaPublicacion = "Fecha Publicación: " + item.FechaPublicacion;
            DescripcionNoticia = item.DescripcionNoticia;
        }
    }
}
