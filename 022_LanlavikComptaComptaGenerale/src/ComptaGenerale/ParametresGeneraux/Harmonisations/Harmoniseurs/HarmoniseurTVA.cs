/*
 * Harmonises the TVA codes of a dossier through HarmoniseurConceptBase, typed on TVA and
 * CorrespondanceTVA. Like the journaux harmoniser, it overrides MessageTraitement, a NET step that
 * calls IHarmonisationDossierService.HarmoniserTVA, and a GC step that calls HarmoniserTvaGc on
 * the dossier interop sender. It has no Delphi step of its own.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Harmoniseurs
{
    internal class HarmoniseurTVA : HarmoniseurConceptBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.CorrespondanceTVA>
    {
        #region Constructeurs

        public HarmoniseurTVA(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ParametresExecutionHarmo parametresExecution, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.NotifiableHarmonisation notifiable)
        : base(parametresExecution, notifiable) { }

        #endregion

        #region Méthodes Redéfinies

        protected override string MessageTraitement
        {
            // The text is looked up by key in ApplicationResources each time the property is read.
            get { return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.HarmonisationTVA"); }
        }

        protected override Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ResultatHarmonisation<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.CorrespondanceTVA>>
            ExecuterTraitementNET()
        {
            // The scenario supplies DomaineId, DossierId, PerimetreId and Code, separately from
            // the processed dossier's own DossierId, which is passed first.
            return Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.IHarmonisationDossierService>.Instance.HarmoniserTVA(
                this.ParametresExecution.DossierId,
                this.ParametresExecution.Scenario.DomaineId,
                this.ParametresExecution.Scenario.DossierId,
                this.ParametresExecution.Scenario.PerimetreId,
                this.ParametresExecution.Scenario.Code,
                this.Notifiable.LinkedId);
        }

        protected override Lanlavik.Data.BusinessResult ExecuterTraitementGC(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Interop.HarmoGcInterop paramHarmoGc)
        {
            // The sender lives only for the HarmoniserTvaGc call and is disposed when that call
            // returns.
            using (var harmoInterop = new Interop.HarmonisationDossierInteropSender())
                return harmoInterop.HarmoniserTvaGc(paramHarmoGc);
        }

        #endregion
    }
}
