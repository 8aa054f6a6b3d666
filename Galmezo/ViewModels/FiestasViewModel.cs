/*
 * Data holder for one festival: title, photo and a date kept as text.
 */
namespace Galmezo.ViewModels
{
    public class FiestasViewModel
    {
        public int IdFiesta { get; set; }
        public string Titulo { get; set; }
        public string Fecha { get; set; }
        public string Foto { get; set; }
    }
}
