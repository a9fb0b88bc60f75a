/*
 * Compares domains by identifier and data set label, ignoring the label's case, so hash-based
 * collections treat "Paie" and "PAIE" with the same identifier as one domain.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Égalité de deux domaines : même identifiant et même jeu de données (sans tenir compte de la casse).
    /// </summary>
    public class DomainContextInformationEqualityComparer : IEqualityComparer<DomainContextInformation>
    {
        public bool Equals(DomainContextInformation x, DomainContextInformation y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            // Reached only when at most one side is null.
            if (x == null || y == null)
            {
                return false;
            }

            return x.DomainId == y.DomainId && string.Equals(x.DataSetLabel, y.DataSetLabel, StringComparison.OrdinalIgnoreCase);
        }

        public int GetHashCode(DomainContextInformation obj)
        {
            if (obj == null)
            {
                return 0;
            }

            // A null label adds 0 to the hash, which fits Equals treating two null labels as
            // equal.
            return obj.DomainId ^ (obj.DataSetLabel == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(obj.DataSetLabel));
        }
    }
}
