using System;
using Galmezo.Models;

namespace Galmezo.ViewModels
{
    public class PregonVirtualViewModel : PregonVirtualItem
    {
        public DateTime Fecha { get; set; }
        /// <summary>
        /// Fecha as display text, dd/MM/yyyy.
        /// </summary>
        public string FechaPublicacion { get; set; }
    }
}
