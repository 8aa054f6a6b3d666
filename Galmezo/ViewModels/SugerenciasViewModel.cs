/*
 * Inherits all of SugerenciasItem unchanged and declares no members itself.
 */
using Galmezo.Models;

namespace Galmezo.ViewModels
{
    public class SugerenciasViewModel : SugerenciasItem
    {
    }
}
