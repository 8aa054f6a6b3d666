/*
 * Plain record whose Telefono and Horario values are kept as free-form strings.
 */
namespace Galmezo.Models
{
 
	
	
	public class TelefonoItem
	{
		
		public int IdTelefono { get; set; }
		
		public string Titulo { get; set; }
		
		public string Telefono { get; set; }
		
		public string Horario { get; set; }
		
		public string Foto { get; set; }
	}
}
