/*
 * Pharmacy entry: name and address, with month and day as separate integers.
 */
namespace Galmezo.ViewModels
{
    public class FarmaciaViewModel
    {
        public int IdFarmacia { get; set; }
        public int Mes { get; set; }
        public int Dia { get; set; }
        public string Farmacia { get; set; }
        public string Direccion { get; set; }
    }
}
