/*
 * Defines the announcement record exchanged with the announcements service, serialized through its
 * DataContract attributes under the property names, with a contact string and short and long
 * descriptions.
 */
using System;
using System.Runtime.Serialization;

namespace JALLAZO.Entities
{
    [DataContract]
    public class AnunciosDto
    {
        [DataMember]
        public int IdAnuncio { get; set; }
        [DataMember]
        public string Titulo { get; set; }
        [DataMember]
        public string Contacto { get; set; }
        [DataMember]
        public string DescripcionCorta { get; set; }
        [DataMember]
        public string DescripcionLarga { get; set; }
        [DataMember]
        public DateTime Fecha { get; set; }
    }
}
