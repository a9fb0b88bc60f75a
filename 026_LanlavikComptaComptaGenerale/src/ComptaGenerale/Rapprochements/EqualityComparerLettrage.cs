/*
 * Treats two manual letterings as the same when their LettrageCompteId values match by IsEqual and
 * their Lettrage codes are equal strings.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements
{
    internal class EqualityComparerLettrage : IEqualityComparer<LettrageManuel>
    {

        #region IEqualityComparer<LettrageManuel> Members
        public bool Equals(LettrageManuel x, LettrageManuel y)
        {
            return (x.LettrageCompteId.IsEqual(y.LettrageCompteId) && string.Equals(x.Lettrage.Code, y.Lettrage.Code));
        }

        public int GetHashCode(LettrageManuel obj)
        {
            // Hashing only the code keeps equal items on equal hashes; a null code hashes to 0.
            return obj.Lettrage.Code == null ? 0 : obj.Lettrage.Code.GetHashCode();
        }
        #endregion
    }
}
