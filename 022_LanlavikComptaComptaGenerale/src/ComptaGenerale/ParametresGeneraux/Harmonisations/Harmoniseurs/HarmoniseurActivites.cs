/*
 * Harmonises activités for a dossier by plugging three steps into HarmoniseurConceptBase, typed on
 * Activite and CorrespondanceActivites. The NET step asks IHarmonisationDossierService for a
 * ResultatHarmonisation built from the execution parameters and the scenario. The Delphi step
 * forwards the base-class ResultatHarmonisation to the analytique interop sender. The GC step
 * hands a HarmoGcInterop to the dossier interop sender, and MessageTraitement supplies the
 * resource text for this processing.
 */
using System.Collections.Generic;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Harmoniseurs
{
    internal class HarmoniseurActivites : HarmoniseurConceptBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Activite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.CorrespondanceActivites>
    {
        #region Constructeurs

        public HarmoniseurActivites(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ParametresExecutionHarmo parametresExecution, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.NotifiableHarmonisation notifiable)
            : base(parametresExecution, notifiable) { }

        #endregion

        #region Méthodes Redéfinies

        protected override string MessageTraitement
        {
            get { return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.HarmonisationActivites"); }
        }

        protected override Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ResultatHarmonisation<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.CorrespondanceActivites>>
            ExecuterTraitementNET()
        {
            // The first argument is the dossier being processed. The next four come from the
            // scenario, including the scenario's own DossierId, so the two dossier ids are
            // separate values. The notifiable's LinkedId goes last.
            return Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.IHarmonisationDossierService>.Instance.HarmoniserActivites(
                this.ParametresExecution.DossierId,
                this.ParametresExecution.Scenario.DomaineId,
                this.ParametresExecution.Scenario.DossierId,
                this.ParametresExecution.Scenario.PerimetreId,
                this.ParametresExecution.Scenario.Code,
                this.Notifiable.LinkedId);
        }

        protected override Lanlavik.Data.BusinessResult ExecuterTraitementDelphi()
        {
            Lanlavik.Data.BusinessResult resultat = new Lanlavik.Data.BusinessResult();

            // ResultatHarmonisation is passed as is, with no check for an empty correspondence
            // list. The list held in the interop result's value is not returned, because resultat
            // is the non-generic BusinessResult.
            Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.CorrespondanceActivites>> resultInterop = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop.AnalytiqueServiceInteropSender().HarmoniserActivites(this.ResultatHarmonisation);
            resultat.Merge(resultInterop);

            return resultat;
        }

        protected override Lanlavik.Data.BusinessResult ExecuterTraitementGC(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Interop.HarmoGcInterop paramHarmoGc)
        {
            // The using block disposes the sender once HarmoniserActivitesGc returns, including
            // when it throws.
            using (var harmoInterop = new Interop.HarmonisationDossierInteropSender())
                return harmoInterop.HarmoniserActivitesGc(paramHarmoGc);
        }

        #endregion
    }
}
