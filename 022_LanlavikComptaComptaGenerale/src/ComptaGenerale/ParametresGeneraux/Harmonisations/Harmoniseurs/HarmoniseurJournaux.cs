/*
 * Harmonises the journaux of a dossier through HarmoniseurConceptBase, typed on Journal and
 * CorrespondanceJournaux. It overrides only MessageTraitement, ExecuterTraitementNET and
 * ExecuterTraitementGC, so it has no Delphi step of its own.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Harmoniseurs
{
    internal class HarmoniseurJournaux : HarmoniseurConceptBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.CorrespondanceJournaux>
    {
        #region Constructeurs

        public HarmoniseurJournaux(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ParametresExecutionHarmo parametresExecution, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.NotifiableHarmonisation notifiable)
            : base(parametresExecution, notifiable) { }

        #endregion

        #region Méthodes Redéfinies

        protected override string MessageTraitement
        {
            get { return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.HarmonisationJournaux"); }
        }

        protected override Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ResultatHarmonisation<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.CorrespondanceJournaux>>
            ExecuterTraitementNET()
        {
            // The arguments follow the same order as in the other harmonisers: the processed
            // dossier id, then the scenario's DomaineId, DossierId, PerimetreId and Code, then the
            // notifiable's LinkedId.
            return Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.IHarmonisationDossierService>.Instance.HarmoniserJournaux(
                this.ParametresExecution.DossierId,
                this.ParametresExecution.Scenario.DomaineId,
                this.ParametresExecution.Scenario.DossierId,
                this.ParametresExecution.Scenario.PerimetreId,
                this.ParametresExecution.Scenario.Code,
                this.Notifiable.LinkedId);
        }

        protected override Lanlavik.Data.BusinessResult ExecuterTraitementGC(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Interop.HarmoGcInterop paramHarmoGc)
        {
            // The using block disposes the interop sender after HarmoniserJournauxGc returns its
            // BusinessResult, and also if it throws.
            using (var harmoInterop = new Interop.HarmonisationDossierInteropSender())
                return harmoInterop.HarmoniserJournauxGc(paramHarmoGc);
        }

        #endregion
    }
}
