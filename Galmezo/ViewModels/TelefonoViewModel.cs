/*
 * Inherits all of TelefonoItem unchanged and declares no members itself.
 */
using Galmezo.Models;

namespace Galmezo.ViewModels
{
    public class TelefonoViewModel : TelefonoItem
    {
    }
}
