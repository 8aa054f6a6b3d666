/*
 * Inherits every LugaresItem property and adds no members of its own.
 */
using Galmezo.Models;

namespace Galmezo.ViewModels
{
    public class LugaresViewModel : LugaresItem
    {
    }
}
