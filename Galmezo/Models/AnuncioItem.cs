/*
 * Holds one listing's identifier, title, contact, short and long descriptions and photo as plain
 * settable properties.
 */
using System;

namespace Galmezo.Models
{
    public class AnuncioItem
    {
        public int IdAnuncio { get; set; }
        public String Titulo { get; set; }
        public String Contacto { get; set; }
        public String DescripcionCorta { get; set; }
        public String DescripcionLarga { get; set; }
        public String Foto { get; set; }

    }
}
