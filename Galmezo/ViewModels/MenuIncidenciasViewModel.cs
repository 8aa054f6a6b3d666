/*
 * Inherits all of MenuIncidenciaItem unchanged and declares no members itself.
 */
using Galmezo.Models;

namespace Galmezo.ViewModels
{
    public class MenuIncidenciasViewModel : MenuIncidenciaItem
    {
    }
}
