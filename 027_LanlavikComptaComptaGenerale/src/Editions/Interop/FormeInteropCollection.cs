/*
 * Gives a named list type to FormeInterop items and adds no members.
 */
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    public class FormeInteropCollection : List<FormeInterop>
    {
    }
}
