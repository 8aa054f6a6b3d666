/*
 * Plain record of an integer id and two strings, no behavior.
 */
namespace Galmezo.Models
{
 
	
	
	public class PregonVirtualItem
	{
		
		public int IdPregon { get; set; }
		
		public string Titulo { get; set; }
		
		public string Descripcion { get; set; }
	}
}
