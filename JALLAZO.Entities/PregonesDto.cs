/*
 * Carries a Pregones record made of an identifier, a title, a description and a DateTime date,
 * serialized by its DataContract attributes.
 */
using System;
using System.Runtime.Serialization;

namespace JALLAZO.Entities
{
    [DataContract]
    public class PregonesDto
    {
        [DataMember]
        public int IdPregon { get; set; }
        [DataMember]
        public string Titulo { get; set; }
        [DataMember]
        public string Descripcion { get; set; }
        [DataMember]
        public DateTime Fecha { get; set; }
    }
}
