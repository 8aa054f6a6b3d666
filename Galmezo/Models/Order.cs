/*
 * Record for Newtonsoft.Json in which only Id and Title carry explicit JSON names, while the rest
 * use their property names.
 */
namespace Galmezo.Models
{
 
using Newtonsoft.Json;
 
 
    /// <summary>
    /// Id maps to the lowercase JSON key "id".
    /// </summary>
    public class Order
    {
        // ReSharper disable InconsistentNaming
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "Title")]
        public string Title { get; set; }

        public string Description { get; set; }

        public string DeliveryDate { get; set; }

        public string DeliveryInformation { get; set; }

        public string Client { get; set; }

        public string Phone { get; set; }

        /// <summary>
        /// Being nullable, IsDelivered can hold null as well as true or false.
        /// </summary>
        public bool? IsDelivered { get; set; }
    }
}
