/*
 * Treats two reconciliations as the same when DossierId and CompteId match by IsEqual and
 * DateRapprochement matches under DateComparisonType.DateOnly.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements
{
    internal class EqualityComparerRapprochement : IEqualityComparer<Rapprochement>
    {
        #region IEqualityComparer<Rapprochement> Members

        public bool Equals(Rapprochement x, Rapprochement y)
        {
            // x must carry a date, because .Value on an empty DateRapprochement throws
            // InvalidOperationException.
            return (
                x.DossierId.IsEqual(y.DossierId) && x.CompteId.IsEqual(y.CompteId) && x.DateRapprochement.Value.IsEqualTo(y.DateRapprochement, DateComparisonType.DateOnly)
                );
        }

        public int GetHashCode(Rapprochement obj)
        {
            // Hashing only the calendar date gives reconciliations that differ only in time of day
            // the same hash; a missing date hashes to 0.
            return obj.DateRapprochement.HasValue ? obj.DateRapprochement.Value.Date.GetHashCode() : 0;
        }

        #endregion
    }
}
