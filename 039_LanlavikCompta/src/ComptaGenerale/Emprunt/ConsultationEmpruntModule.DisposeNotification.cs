/*
 * Holds part of the loan consultation module: a capital-discrepancy check that runs before a visa
 * is set, the setup of the default consultation filters, disposal, and notification handling. The
 * check measures two gaps against a tolerance taken from the loan preferences. One is the loan
 * synthesis gap. The other is repaid capital compared with the charge accounts. Depending on the
 * control type, the check either refuses the visa or asks the user for a comment. Filter setup
 * loads the dossier's non-archived fiscal years to choose a date range. Notifications go through a
 * NotificationManager that is created on first use and shared by sending and processing.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.Windows;

	using Lanlavik.ComponentModel;
	using Lanlavik.Data;
	using Lanlavik.Data.Totalization;
	using Lanlavik.Rights;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Data;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale;
	using Lanlavik.Compta.ComptaGenerale.Common;
	using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
	using Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs;
	using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt;
	using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
	using Lanlavik.Compta.ComptaGenerale.Emprunt.Preference;
	using Lanlavik.Compta.ComptaGenerale.Common.Fenetres;

	public partial class ConsultationEmpruntModule : UICustomModule<ConsultationEmpruntConsultationVisuel>, IDisposable, INotificationModule
	{
        /// <summary>
        /// Controle l'ecart acceptable sur le capital
        /// </summary>
        /// <returns>True si OK</returns>
        private Boolean VerifierEcartAccepteSyntheseCapitalEtInfosCloture()
        {
            // The check only runs when CtrlEcartCapitalVisa is true. When it is false or null, the
            // method accepts at once.
            if (ManagerPreferenceEmprunt.Instance.EntitePreference.CtrlEcartCapitalVisa == true)
            {
                //On controle que l'écart si positif ou négatif n est pas superieur a écart toléré
                Int32 NbrDecimaleArrondiMontant = InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant;
                Boolean ControleEcartCapital = false;
                Boolean ControleCAPRemb = false;
                // A null tolerance counts as zero, so any non-zero absolute gap fails the check.
                Decimal EcartMaximum = ManagerPreferenceEmprunt.Instance.EntitePreference.MontantEcartTolereCapital ?? 0;

                //Controle synthese emprunt
                Decimal EcartSynthèseEmprunt = 0;
                // If the fourth situation has no CumulMontant, the synthesis gap stays 0 and
                // cannot fail.
                var CumulMontant = Situations[3].CumulMontant;
                if (CumulMontant != null) EcartSynthèseEmprunt = CumulMontant.Ecart.ArrondirMontant(NbrDecimaleArrondiMontant);
                // Taking the absolute value makes a gap of -12.50 count as 12.50. The comparison
                // is strictly greater, so a gap equal to the tolerance passes.
                if (EcartSynthèseEmprunt < 0) EcartSynthèseEmprunt *= -1;
                ControleEcartCapital = EcartSynthèseEmprunt > EcartMaximum;

                //Controle total des capitaux remboursés sur les comptes de charges
                Decimal EcartChargesEmprunt = 0;
                foreach (var CompteEmprunt in CompteCharges)
                {
                    // For each charge account, the rounded booked amount (0 when missing) minus
                    // the rounded MontantChgeNette total for that account is added to the running
                    // sum. The absolute value is taken only after the loop, so signs can cancel
                    // across accounts: +5 on one account and -3 on another give 2.
                    EcartChargesEmprunt =
                        EcartChargesEmprunt.ArrondirMontant(NbrDecimaleArrondiMontant) +
                        CompteEmprunt.MontantComptable.GetValueOrDefault().ArrondirMontant(NbrDecimaleArrondiMontant) -
                        Charges.DataTotal.GetTotal("MontantChgeNette", CompteEmprunt.Compte).Value.ArrondirMontant(NbrDecimaleArrondiMontant);
                }
                if (EcartChargesEmprunt < 0) EcartChargesEmprunt *= -1;
                ControleCAPRemb = EcartChargesEmprunt > EcartMaximum;

                // The larger of the two gaps is the value shown in the warnings, next to the
                // tolerance.
                Decimal EcartMax = Math.Max(EcartSynthèseEmprunt, EcartChargesEmprunt);

                if (ControleEcartCapital || ControleCAPRemb)
                {
                    //On affiche le message informatif et demande d un commentaire
                    if (ManagerPreferenceEmprunt.Instance.EntitePreference.TypeCtrlEcartCapitalId != null &&
                        ManagerPreferenceEmprunt.Instance.EntitePreference.TypeCtrlEcartCapitalId == EnumTypeControleEcart.ControlerExistenceCommentaire)
                    {
                        DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Common.ConsultationModule.EcartNonTolereVisaModule", EcartMax.ToStringMontantFormate(2).Trim(), EcartMaximum.ToStringMontantFormate(2).Trim()));
                        return false;
                    }

                    // For any other control type, including null, the user is warned and then
                    // asked for a comment.
                    DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Common.ConsultationModule.EcartTolereAvecCommentaireVisaModule", EcartMax.ToStringMontantFormate(2).Trim(), EcartMaximum.ToStringMontantFormate(2).Trim()));

                    // The form starts with the visa's current comment, so the user can edit it
                    // rather than retype it.
                    CommentaireVisuel NouveauCommentaire = new CommentaireVisuel() { Commentaire = this.VisaModule.Commentaire };

                    // Only OK stores the comment on VisaModule.Entity and accepts the visa. Any
                    // other result warns that the visa was not set and returns false.
                    if (UIFormProxy<CommentaireFormProxy>.Instance.ShowModalWithButtonOKActivated(NouveauCommentaire, RightType.Update) == DialogResult.OK)
                    {
                        this.VisaModule.Entity.Commentaire = NouveauCommentaire.Commentaire;
                        return true;
                    }
                    else
                    {
                        DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Common.ConsultationModule.VisaPasPoseSuiteSaisieCommentaire"));
                        return false;
                    }


                }
                else
                {
                    return true;
                }
            }
            return true;
        }

    	/// <summary>
    	/// Returns true while the closing information has not yet been loaded.
    	/// </summary>
    	private Boolean EstNecessaireChargerInfosCloture()
    	{
			return !InfoDeClotureChargees;
    	}

		/// <summary>
		/// Creates the global filters if they are missing. When they are new or reinitialiser is
		/// set, it resets the account range and stage, then recomputes the dates from the fiscal
		/// years. Failures are reported through br rather than thrown.
		/// </summary>
		private void InitialisationFiltreDefault(Boolean reinitialiser, DateTime? dateSituation, out BusinessResult br)
		{
			bool localisationFiltre = false;
			if (Entity.FiltresGlobaux == null)
			{
				Entity.FiltresGlobaux = new FiltresConsultationEmprunt();
				localisationFiltre = true;
			}

            br = new BusinessResult();

            // Concerne l' ecran Consultation emprunt et le chargement par defaut
			if (localisationFiltre || reinitialiser)
			{
                Entity.FiltresGlobaux.CompteDebut = "";
                Entity.FiltresGlobaux.CompteFin = "";
                Entity.FiltresGlobaux.StadeRemboursement = EnumStadeRemboursementEmprunt.Tous;

                // The fiscal years are read for the default context's dossier. Archived years are
                // left out of the date calculation.
                BusinessResult<List<Exercice>> ret = Adaptateur.ExerciceDataProvider.ObtenirListeExerciceHorsArchive(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
                br.Merge(ret);
                // If loading the years fails, DateDebut and DateFin keep their previous values.
                if (br.IsSuccess)
                {
                    DateTime DateDébut;
                    DateTime DateFin;
                    // dateSituation and the dossier's default fiscal-year bounds are passed in so
                    // the rules can pick the consultation period.
                    ConsultationModuleRules.DeterminerDateConsultation(ret.Value, dateSituation, InstanceFor<ContextDossierCourant>().DateDebutExerciceParDefaut, InstanceFor<ContextDossierCourant>().DateFinExerciceParDefaut, out DateDébut, out DateFin);

                    Entity.FiltresGlobaux.DateDebut = DateDébut;
                    Entity.FiltresGlobaux.DateFin = DateFin;
                }
			}
            // This runs whether or not the filters were reset, as long as br holds no failure. A
            // null fiscal-year end becomes default(DateTime).
            if (br.IsSuccess)
            {
                Entity.FiltresGlobaux.DateFinExerciceReference = this.ObtenirDateFinExercice().GetValueOrDefault();
                ActualiserExerciceSelection();
            }
        }

        /// <summary>
        /// Dispose managed and unmanaged objects.
        /// </summary>
        public void Dispose()
        {
            // Passing true lets the managed cleanup run. SuppressFinalize stops a finalizer from
            // running the cleanup a second time.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose managed and unmanaged objects.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> Managed and unmanaged resources can be disposed.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The _Disposed flag makes repeated calls do nothing after the first.
            if (_Disposed == false)
            {
                if (disposing) //True if called from Dispose() or False if called from finalizer
                {
                    // The viewer is released only on the managed path, not when disposing is
                    // false.
                    LibererVisualiseurGED();
                }
                _Disposed = true;
            }
        }

        /// <summary>
        /// Notifier un ou plusieurs écran pour valider suite à la modification donnée.
        /// </summary>
        private void NotifierModifEcriture()
        {
            // The message is queued and then sent right away, so other screens refresh their loan
            // situation.
            NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.SituationEmpruntModule);
            NotificationManager.EnvoyerMessages();
        }

        #region Implementation INotificationModule

        /// <summary>
        /// Obtient le gestionnaire des notifications du module
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                // The manager is created the first time it is read, so every caller shares one
                // instance.
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                    // With None, this module listens to no message types and only sends them.
                    _notificationManager.TypesMessageAEcouter = TypeMessageNotification.None;
                }

                return _notificationManager;
            }
        }

        /// <summary>
        /// Traite les messages reçus par le gestionnaire des notifications du module.
        /// </summary>
        public void TraiterMessagesRecus()
        {
            // Processing is delegated to the manager, which handles whatever it has received.
            NotificationManager.TraiterMessages();
        }

        #endregion
    }
}
