/*
 * Inherits all of NoticiaItem unchanged and declares no members itself.
 */
using Galmezo.Models;

namespace Galmezo.ViewModels
{
    public class NoticiaViewModel : NoticiaItem
    {
    }
}
