/*
 * Plain record of an integer id and two strings, no behavior.
 */
namespace Galmezo.Models
{
 
	
	
	public class SugerenciasItem
	{
		
		public int IdSugerencia { get; set; }
		
		public string Titulo { get; set; }
		
		public string Descripcion { get; set; }
	}
}
