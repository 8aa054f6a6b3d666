/*
 * Describes a business record. Each DataMember property serializes under its own name. The two
 * booleans DondeComer and DondeDormir are independent, so both may be true or both false.
 */
using System.Runtime.Serialization;

namespace JALLAZO.Entities
{
    [DataContract]
    public class EmpresasDto
    {
        [DataMember]
        public int IdEmpresa { get; set; }
        [DataMember]
        public int IdTipoEmpresa { get; set; }
        [DataMember]
        public string Titulo { get; set; }
        [DataMember]
        public string Descripcion { get; set; }
        [DataMember]
        public string Telefono{ get; set; }
        [DataMember]
        public string Direccion { get; set; }
        [DataMember]
        public bool DondeComer { get; set; }
        [DataMember]
        public bool DondeDormir { get; set; }
    }
}
