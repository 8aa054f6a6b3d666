namespace Galmezo.Models
{
    /// <summary>
    /// One place of interest with its address.
    /// </summary>
    public class LugaresItem
    {
        public int IdLugar { get; set; }

        public string Titulo { get; set; }

        public string Direccion { get; set; }

        public string Descripcion { get; set; }

        public string Foto { get; set; }
    }
}
