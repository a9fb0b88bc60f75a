using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Listes
{
    /// <summary>
    /// Liste des paramètres de la lookup "Scenario non Harmonisé"
    /// </summary>
    public class ScenarioHarmonisationLookupParams
    {
        /// <summary>
        /// Id du domaine
        /// </summary>
        public Int32 DomaineId { get; set; }

        /// <summary>
        /// Id du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Id du périmètre
        /// </summary>
        public Guid PerimetreId { get; set; }

        /// <summary>
        /// Code du scénario
        /// </summary>
        public String Code { get; set; }
    }
}
