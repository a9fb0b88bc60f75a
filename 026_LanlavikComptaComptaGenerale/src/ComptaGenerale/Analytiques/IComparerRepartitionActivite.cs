/*
 * Orders repartitions only by their CodeActivite, passing both codes to CodeActiviteRules.Compare.
 * It has no state, so one instance can serve as the comparer for OrderBy or a list sort.
 */
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using System.Collections.Generic;
using System.Collections;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    public class IComparerRepartitionActivite : IComparer<IRepartitionActivite>
    {
        #region IComparer<RepartitionActivite> Members

        public int Compare(IRepartitionActivite x, IRepartitionActivite y)
        {
            // Null codes are not handled here, so callers filter them out before sorting.
            return CodeActiviteRules.Compare(x.CodeActivite, y.CodeActivite);
        }

        #endregion
    }
}
