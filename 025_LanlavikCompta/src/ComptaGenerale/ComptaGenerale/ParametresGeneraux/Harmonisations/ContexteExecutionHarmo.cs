/*
 * Tracks a harmonisation run: the dossier code and scenario handled now, with total and processed
 * counts for dossiers and steps, all freely settable.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    public class ContexteExecutionHarmo
    {
        public string CodeDossierCourant { get; set; }

        public ScenarioHarmonisation ScenarioHarmonisationCourant { get; set; }

        public int NbDossiersTotal { get; set; }

        public int NbEtapesTotal { get; set; }

        public int NbDossiersTraites { get; set; }

        public int NbEtapesTraites { get; set; }
    }
}
