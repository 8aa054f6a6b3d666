/*
 * Holds a pharmacy entry tied to a day and a month stored as two integers, with no year and no
 * range check on either value.
 */
using System.Runtime.Serialization;

namespace JALLAZO.Entities
{
    [DataContract]
    public class FarmaciasDto
    {
        [DataMember]
        public int IdFarmacia { get; set; }
        [DataMember]
        public int Dia { get; set; }
        [DataMember]
        public int Mes { get; set; }
        [DataMember]
        public string Direccion { get; set; }
        [DataMember]
        public string Farmacia { get; set; }
    }
}
