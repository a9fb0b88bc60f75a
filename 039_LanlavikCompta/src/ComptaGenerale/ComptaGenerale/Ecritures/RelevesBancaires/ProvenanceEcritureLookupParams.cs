namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

    /// <summary>
    /// Classe de paramètres pour créer/afficher le lookup
    /// </summary>
    public class ProvenanceEcritureLookupParams
    {
        /// <summary>
        /// Liste de provenance d'écriture à cacher
        /// </summary>
        public List<ProvenanceEcriture> ListeProvenanceExclue { get; set; }
    }
}
