using Lanlavik.Data;
using Lanlavik.Compta.Common.SaisieDateSituation;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.Common.UIEntities;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale
{
    /// <summary>
    /// Module de saisie de la date de situation du dossier entreprise.
    /// </summary>
    public class SaisieDateSituationModule : UIItemModule<DossierEntreprise, DossierEntpView>
    {
        /// <summary>
        /// Lance la modification de la date de situation.
        /// </summary>
        public void Enregistrement()
        {
            BusinessResult resultat;
            // The business file is saved through the service; the result it returns decides
            // whether the cached date is refreshed.
            ServiceProviderHelper<IDossierEntrepriseService>.Instance.EnregistrerDossierEntp(this.CurrentEntity, out resultat);

            // The cached situation date is invalidated only after a successful save, so later
            // reads pick up the new value; a failed save keeps the old one.
            if (CheckBusinessResult(resultat) == true)
                InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).InvaliderDateSituation();
        }

        /// <summary>
        /// Charge la date de situation puis l'affiche dans la form.
        /// </summary>
        public void ChargeEtAfficheDateSituation( FiltrageSaisieDateSituation filtrageSaisieDateSituation)
        {
            ContextDossierCourant contexte = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);

            // The entity is the business file of the current context itself, so the date set below
            // is written onto that context object even if the dialog is cancelled.
            this.CurrentEntity = contexte.DossierCourant.DossierEntreprise;

            // The existing situation date is passed together with the bounds of the open fiscal
            // years, so the dialog opens on a date derived from both.
            this.CurrentEntity.DateSituation = TiersEntrepriseRules.ObtenirDateSituation(filtrageSaisieDateSituation.DateDebutPremierExerciceOuvert, filtrageSaisieDateSituation.DateFinDernierExerciceOuvert, CurrentEntity.DateSituation);

            // DateDebut and DateFin bound the date that can be entered to the span from the start
            // of the first open year to the end of the last open year.
            this.CurrentItem.DateDebut = filtrageSaisieDateSituation.DateDebutPremierExerciceOuvert;

            this.CurrentItem.DateFin = filtrageSaisieDateSituation.DateFinDernierExerciceOuvert;
        }


    }
}
