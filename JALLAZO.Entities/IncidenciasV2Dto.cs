/*
 * Repeats the fields of IncidenciasDto by copying them, not by inheritance, and adds an email and
 * a photo held in two forms: raw bytes in Foto and a string in FotoString.
 */
using System;
using System.Runtime.Serialization;

namespace JALLAZO.Entities
{
    [DataContract]
    public class IncidenciasV2Dto
    {
        [DataMember]
        public int IdIncidencia { get; set; }
        [DataMember]
        public DateTime Fecha { get; set; }
        [DataMember]
        public string Nombre { get; set; }
        [DataMember]
        public string Asunto { get; set; }
        [DataMember]
        public string Descripcion { get; set; }
        [DataMember]
        public int Estado { get; set; }
        [DataMember]
        public string Telefono { get; set; }
        [DataMember]
        public string Email { get; set; }
        /// <summary>
        /// Foto and FotoString are separate members, so setting one leaves the other untouched and
        /// each is serialized on its own.
        /// </summary>
        [DataMember]
        public byte[] Foto { get; set; }
        [DataMember]
        public string FotoString { get; set; }
    }

}
