/*
 * Plain data holder with no logic: an int IdAsociacion and three settable strings, Titulo,
 * Descripcion and Foto.
 */
namespace Galmezo.Models
{
    /// <summary>
    /// One local association.
    /// </summary>
    public class AsociacionItem
    {
        public int IdAsociacion { get; set; }

        public string Titulo { get; set; }

        public string Descripcion { get; set; }

        public string Foto { get; set; }
    }
}
