using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
    /// <summary>
    /// Orders activities by code, ignoring case with ordinal comparison, so "a1" and "A1" compare
    /// equal.
    /// </summary>
    public class TriActiviteParCode : IComparer<Activite>
    {
        /// <summary>
        /// Comparer les activités par ordre alphabétique sur le code
        /// </summary>
        public int Compare(Activite x, Activite y)
        {
            return string.Compare(x.Code, y.Code, StringComparison.OrdinalIgnoreCase);
        }
    }
}
