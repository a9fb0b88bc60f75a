using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation
{
    /// <summary>
    /// UIEntity de la saisie d'un scénario d'harmonisation et des dossiers candidats à l'harmonisation
    /// </summary>
    public class ScenarioHarmonisationUI
    {
        /// <summary>
        /// Scénario d'harmonisation saisi
        /// </summary>
        public ScenarioHarmonisation ScenarioHarmonisation { get; set; }

        /// <summary>
        /// Liste des dossiers candidats à l'harmonisation
        /// </summary>
        public List<DossierCandidatHarmo> ListeDossierCandidatHarmo { get; set; }
    }
}
