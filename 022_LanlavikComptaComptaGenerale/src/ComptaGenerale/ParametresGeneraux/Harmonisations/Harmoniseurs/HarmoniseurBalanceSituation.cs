/*
 * Runs the balance-situation step of a dossier harmonisation. It asks the dossier harmonisation
 * service to reconcile accounts, then activities, each time passing the correspondences that an
 * earlier account or activity harmoniser left unprocessed. Both calls use the same dossier and
 * scenario identifiers plus the notifiable's linked id. Their outcomes are merged into one
 * BusinessResult, which the base class turns into progress or an error.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Harmoniseurs
{
    class HarmoniseurBalanceSituation : HarmoniseurBase
    {
        /// <summary>
        /// Optional: when null, the account pass is skipped. When set, its ResultatHarmonisation is
        /// read here, so the account harmoniser must already have run.
        /// </summary>
        private HarmoniseurComptes _harmoniseurComptes;
        /// <summary>
        /// Optional in the same way; its ResultatHarmonisation must be filled before ExecuteInterne
        /// reads it.
        /// </summary>
        private HarmoniseurActivites _harmoniseurActivites;
        public HarmoniseurBalanceSituation(ParametresExecutionHarmo parametresExecution, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.NotifiableHarmonisation notifiable, HarmoniseurComptes harmoniseurCompte, HarmoniseurActivites harmoniseurActivites) : base(parametresExecution, notifiable)
        {
            this._harmoniseurComptes = harmoniseurCompte;
            this._harmoniseurActivites = harmoniseurActivites;
        }
        protected override string MessageTraitement
        {
            get
            {
                return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.HarmonisationBalanceSituation");
            }
        }
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult result = new BusinessResult();
            if (_harmoniseurComptes != null)
            {
                result.Merge(ServiceProviderHelper<IHarmonisationDossierService>.Instance.HarmoniserComptesBalanceSituation(ParametresExecution.DossierId, ParametresExecution.Scenario.DomaineId, ParametresExecution.Scenario.DossierId,
                    ParametresExecution.Scenario.PerimetreId, ParametresExecution.Scenario.Code, Notifiable.LinkedId,
                    _harmoniseurComptes.ResultatHarmonisation.ListeCorrespondanceNonTraitees));
            }
            // Activities are harmonised only if the account pass succeeded or did not run. A
            // failed account pass is returned as it stands, and Execute in the base class then
            // raises it as an error.
            if (result.IsSuccess && (_harmoniseurActivites != null))
            {
                result.Merge(ServiceProviderHelper<IHarmonisationDossierService>.Instance.HarmoniserActivitesBalanceSituation(ParametresExecution.DossierId, ParametresExecution.Scenario.DomaineId, ParametresExecution.Scenario.DossierId,
                    ParametresExecution.Scenario.PerimetreId, ParametresExecution.Scenario.Code, Notifiable.LinkedId,
                    _harmoniseurActivites.ResultatHarmonisation.ListeCorrespondanceNonTraitees));
            }
            return result;
        }
    }
}
