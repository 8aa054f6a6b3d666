/*
 * Carries a news item with a publication date and two text fields, Descripcion and
 * DescripcionNoticia, which serialize as separate members under those names.
 */
using System;
using System.Runtime.Serialization;

namespace JALLAZO.Entities
{
    [DataContract]
    public class NoticiasDto
    {
        [DataMember]
        public int IdNoticia { get; set; }

        [DataMember]
        public string Titulo { get; set; }
        [DataMember]
        public string Descripcion { get; set; }
        [DataMember]
        public DateTime FechaPublicacion { get; set; }
        [DataMember]
        public string DescripcionNoticia { get; set; }
    }
}
