/*
 * Bundles the inputs of one harmonisation execution: the dossier, scenario and two flags fixed at
 * construction, plus a balance recalculation flag that stays settable afterwards.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    public class ParametresExecutionHarmo
    {
        public ParametresExecutionHarmo(Dossier dossier, ScenarioHarmonisation scenario, bool estDossierCourant, bool estModeAutomatique)
        {
            this.Dossier = dossier;
            this.Scenario = scenario;
            this.EstDossierCourant = estDossierCourant;
            this.EstModeAutomatique = estModeAutomatique;
        }

        public Dossier Dossier { get; private set; }

        public ScenarioHarmonisation Scenario { get; private set; }

        public bool EstDossierCourant { get; private set; }

        public bool EstModeAutomatique { get; private set; }

        public bool EstRecalculBalances { get; set; }

        /// <summary>
        /// Like CodeDossier below, this is read through Dossier on each call rather than stored; a
        /// null dossier given to the constructor makes either getter throw NullReferenceException.
        /// </summary>
        public Guid DossierId
        {
            get
            {
                return this.Dossier.Id;
            }
        }

        public string CodeDossier
        {
            get
            {
                return this.Dossier.Code;
            }
        }
    }
}
