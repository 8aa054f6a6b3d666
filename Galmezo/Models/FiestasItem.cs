/*
 * Plain settable record; Fecha is held as a string, not parsed.
 */
namespace Galmezo.Models
{
 
	
	
	public class FiestasItem
	{
		public int IdFiesta { get; set; }
		
		public string Titulo { get; set; }
		
		public string Fecha { get; set; }
		
		public string Foto { get; set; }
	}
}
