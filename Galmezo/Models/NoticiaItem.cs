/*
 * Data holder for Newtonsoft.Json, with each property mapped to a JSON key of the same name.
 */
namespace Galmezo.Models
{
 
using Newtonsoft.Json;
	
	
	public class NoticiaItem
	{
		/// <summary>
		/// IdNoticia is typed as string, unlike the integer ids of the other item classes.
		/// </summary>
		[JsonProperty(PropertyName = "IdNoticia")]
        public string IdNoticia { get; set; }

        [JsonProperty(PropertyName = "Titulo")]
        public string Titulo { get; set; }

        [JsonProperty(PropertyName = "Descripcion")]
        public string Descripcion { get; set; }

        [JsonProperty(PropertyName = "DescripcionNoticia")]
        public string DescripcionNoticia { get; set; }

        /// <summary>
        /// FechaPublicacion stays a string; no date parsing happens here.
        /// </summary>
        [JsonProperty(PropertyName = "FechaPublicacion")]
        public string FechaPublicacion { get; set; }
	}
}
