/*
 * Describes one bus timetable row: an hour string plus one string for each weekday from Lunes to
 * Domingo, identified by IdAutobus and IdDireccion. Every day value is a plain string that this
 * class never parses or checks.
 */
using System.Runtime.Serialization;

namespace JALLAZO.Entities
{
    [DataContract]
    public class HorariosAutobusDto
    {
        [DataMember]
        public int IdAutobus { get; set; }
        [DataMember]
        public int IdDireccion { get; set; }
        [DataMember]
        public string Hora { get; set; }
        [DataMember]
        public string Lunes { get; set; }
        [DataMember]
        public string Martes { get; set; }
        [DataMember]
        public string Miercoles { get; set; }
        [DataMember]
        public string Jueves { get; set; }
        [DataMember]
        public string Viernes { get; set; }
        [DataMember]
        public string Sabado { get; set; }
        [DataMember]
        public string Domingo { get; set; }
    }
}
