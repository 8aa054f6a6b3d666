/*
 * Plain record of settable properties, three integers and two strings, with no validation or
 * logic.
 */
namespace Galmezo.Models
{
    public class FarmaciaItem
    {
        public int IdFarmacia { get; set; }

        public int Mes { get; set; }

        public int Dia { get; set; }

        public string Farmacia { get; set; }

        public string Direccion { get; set; }
    }
}
