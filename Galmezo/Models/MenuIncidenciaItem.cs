/*
 * Plain record of an integer id and two strings, without logic.
 */
namespace Galmezo.Models
{
    public class MenuIncidenciaItem
    {
        public int IdMenuIncidencia { get; set; }
        
        public string Titulo { get; set; }
        
        public string Foto { get; set; }
    }
}
