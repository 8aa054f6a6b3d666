/*
 * Flat data row with no logic or validation: an int IdAutobus, a Hora string and seven string
 * columns, Lunes through Domingo. A Direccion label tells apart rows that otherwise share the same
 * shape.
 */
namespace Galmezo.ViewModels
{
    public class AutobusViewModel
    {
        public int IdAutobus { get; set; }
        public string Hora { get; set; }
        public string Lunes { get; set; }
        public string Martes { get; set; }
        public string Miercoles { get; set; }
        public string Jueves { get; set; }
        public string Viernes { get; set; }
        public string Sabado { get; set; }
        public string Domingo { get; set; }
        /// <summary>
        /// Route label for the row's direction, e.g. "Galmezo - Madrid".
        /// </summary>
        public string Direccion { get; set; }
    }
}
