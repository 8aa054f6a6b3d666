/*
 * Carries an incident report for the first incidents service. Estado is a bare integer. Fecha is a
 * non-nullable DateTime, so if it is never set it reads as DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace JALLAZO.Entities
{
    [DataContract]
    public class IncidenciasDto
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
    }

}
