/*
 * Inherits every AsociacionItem property and adds no members of its own.
 */
using Galmezo.Models;

namespace Galmezo.ViewModels
{
    public class AsociacionViewModel : AsociacionItem
    {
    }
}
