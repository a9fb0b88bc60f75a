/*
 * Supplies the ProvenanceEcriture enumeration values to a lookup, leaving out those listed in the
 * parameters' ListeProvenanceExclue when one is given; otherwise every value is offered.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Windows.Lookups;

    /// <summary>
    /// Module de gestion du Lookup Provenance d'écriture.
    /// </summary>
    public class ProvenanceEcritureLookupModule : EnumLookupModule<ProvenanceEcritureLookupModule, ProvenanceEcriture, ProvenanceEcritureLookupParams>
    {
        /// <summary>
        /// Obtient la liste des valeurs d'énumeration
        /// </summary>
        /// <returns>La liste des valeurs d'énumeration</returns>
        protected override IEnumerable<ProvenanceEcriture> LoadValues()
        {
            IEnumerable<ProvenanceEcriture> enumeration;

            // A missing Params, Entity or exclusion list falls back to the full set instead of
            // raising a null reference; an empty list also yields every value.
            if (this.Params != null && this.Params.Entity != null && this.Params.Entity.ListeProvenanceExclue != null)
            {
               // The filter is deferred, so the exclusion list is read when the caller enumerates
               // the result, not here.
               enumeration = Enum.GetValues(typeof(ProvenanceEcriture)).Cast<ProvenanceEcriture>().Where(p => !this.Params.Entity.ListeProvenanceExclue.Contains(p));
            }
            else
            {
                enumeration = Enum.GetValues(typeof(ProvenanceEcriture)).Cast<ProvenanceEcriture>();
            }

            return enumeration;
        }
    }
}
