/*
 * Inherits all of RutaItem unchanged and declares no members itself.
 */
using Galmezo.Models;

namespace Galmezo.ViewModels
{
    public class RutaViewModel : RutaItem
    {
    }
}
