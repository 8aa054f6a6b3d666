/*
 * Carries an event record with its date as a DateTime and with Hora and a combined FechaHora held
 * as separate strings. Nothing here keeps those three values consistent with each other.
 */
using System;
using System.Runtime.Serialization;

namespace JALLAZO.Entities
{
    [DataContract]
    public class EventosDto
    {
        [DataMember]
        public int IdEvento { get; set; }
        [DataMember]
        public string Titulo { get; set; }
        [DataMember]
        public string Descripcion { get; set; }
        [DataMember]
        public DateTime Fecha { get; set; }
        [DataMember]
        public string Hora { get; set; }
        [DataMember]
        public string Lugar { get; set; }
        [DataMember]
        public string FechaHora { get; set; }
    }
}
