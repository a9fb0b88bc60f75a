/*
 * Harmonises the quantités of a dossier through HarmoniseurConceptBase, typed on Quantite and
 * CorrespondanceQuantites. The NET step gets the correspondences from
 * IHarmonisationDossierService. The Delphi step triggers a duplication on the analytique interop
 * side when any correspondence was processed. The GC step hands its parameters to the dossier
 * interop sender.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Harmoniseurs
{
    internal class HarmoniseurQuantites : HarmoniseurConceptBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Quantite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.CorrespondanceQuantites>
    {
        #region Constructeurs

        public HarmoniseurQuantites(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ParametresExecutionHarmo parametresExecution, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.NotifiableHarmonisation notifiable)
            : base(parametresExecution, notifiable) { }

        #endregion

        #region Méthodes Redéfinies

        protected override string MessageTraitement
        {
            get { return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.HarmonisationQuantites"); }
        }

        protected override Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ResultatHarmonisation<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.CorrespondanceQuantites>>
            ExecuterTraitementNET()
        {
            // The harmonisation service receives the dossier id, four scenario values and the
            // notifiable's LinkedId, in that order.
            return Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.IHarmonisationDossierService>.Instance.HarmoniserQuantites(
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

            // A null or empty ListeCorrespondanceTraitees skips the interop call and returns an
            // empty result.
            if (!Lanlavik.Data.EnumerableHelper.IsNullOrEmpty(this.ResultatHarmonisation.ListeCorrespondanceTraitees))
            {
                // DupliquerActiviteVersDelphi takes no argument, so the correspondences themselves
                // are not sent; the list only decides whether the call is made.
                resultat.Merge(new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop.AnalytiqueServiceInteropSender().DupliquerActiviteVersDelphi());
            }
            return resultat;
        }

        protected override Lanlavik.Data.BusinessResult ExecuterTraitementGC(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Interop.HarmoGcInterop paramHarmoGc)
        {
            // The using block disposes the sender after HarmoniserQuantitesGc returns.
            using (var harmoInterop = new Interop.HarmonisationDossierInteropSender())
                return harmoInterop.HarmoniserQuantitesGc(paramHarmoGc);
        }

        #endregion
    }
}
