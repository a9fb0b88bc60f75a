using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
    /// <summary>
    /// Query pour le cache des Tva.
    /// </summary>
    public class TVAQueryCache
    {
        /// <summary>
        /// L'identifiant du domaine. si null toutes les TVAs dudossier sont chargées.
        /// </summary>
        public int? DomaineId { get; set; }

        /// <summary>
        /// L'identifiant du dossier.
        /// </summary>
        public Guid DossierId { get; set; }
    }
}
