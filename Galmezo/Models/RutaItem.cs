/*
 * Plain record; unlike the integer IdRuta, IdTipoRuta and NivelDificultad are kept as strings.
 */
namespace Galmezo.Models
{
 
	
	
	public class RutaItem
	{
		
		public int IdRuta { get; set; }
		
		public string IdTipoRuta { get; set; }
		
		public string Titulo { get; set; }
		
		public string NivelDificultad { get; set; }
		
		public string DescripcionRuta { get; set; }
		
		public string Foto { get; set; }
	}
}
