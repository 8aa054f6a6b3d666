/*
 * Plain data holder for one announcement, including its date; the detail view model copies every
 * field except that date.
 */
using System;

namespace Galmezo.ViewModels
{
    public class AnunciosViewModel
    {
        public int IdAnuncio { get; set; }
        public string Titulo { get; set; }
        public string Contacto { get; set; }
        public string DescripcionCorta { get; set; }
        public string DescripcionLarga { get; set; }
        public string Foto { get; set; }
        public DateTime Fecha { get; set; }
    }
}
