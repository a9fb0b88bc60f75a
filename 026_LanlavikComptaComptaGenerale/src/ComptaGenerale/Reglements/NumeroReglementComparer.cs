/*
 * Exposes NumeroReglementRules.Comparer as an IComparer<string>, for sorting payment numbers with
 * collection APIs.
 */
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    public class NumeroReglementComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            return NumeroReglementRules.Comparer(x, y);
        }
    }
}
