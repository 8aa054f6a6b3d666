namespace Galmezo.ViewModels
{
    public class EventosViewModel
    {
        public string IdEvento { get; set; }
        public string Titulo { get; set; }
        public string Descripcion { get; set; }
        /// <summary>
        /// Fecha is held as text, dd/MM/yyyy, and FechaHora joins it with Hora for display.
        /// </summary>
        public string Fecha { get; set; }
        public string Hora { get; set; }
        public string Lugar { get; set; }
        public string FechaHora { get; set; }
    }
}
