/*
 * Opens the VAT declaration process tree after loading, and possibly recalculating, the
 * declaration behind a progress dialog. InitialiserOuverture loads the declaration and then takes
 * one of four exclusive paths: full recalculation, cash-basis recalculation, control of VAT
 * entries, or no work. Any violations are shown once the dialog has closed. A successful
 * recalculation sends a VAT reconciliation notification through a lazily created
 * NotificationManager, and the same manager processes incoming messages for INotificationModule.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ArbreProcess
{
    using System;
    using Lanlavik;
    using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;

    /// <summary>
    /// ArbreProcessTVAProxyManager
    /// </summary>
    public class ArbreProcessTVAProxyManager : ArbreProcessComptaProxyManager<ArbreProcessTVAProxyManager, ContexteArbreTVA>, INotificationModule
    {
        /// <summary>
        /// Do not read this field directly; the NotificationManager property creates it on first
        /// use.
        /// </summary>
        private NotificationManager _notificationManager = null;

        /// <summary>
        /// Ouverture de l'arbre ProcessTVA
        /// </summary>
        /// <param name="contexte">Le contexte de l'arbre</param>
        /// <param name="identifiantMenu">L'identifiant de l'arbre dans l'économiseur de menu</param>
        public override void OuvrirArbre(ContexteArbreTVA contexte, String identifiantMenu)
        {
            // This runs before the base opening, so the declaration is loaded, recalculated and
            // its violations shown before the tree opens. The tree still opens when violations
            // exist.
            this.InitialiserOuverture(contexte, identifiantMenu);
            base.OuvrirArbre(contexte, identifiantMenu);
        }

        private void InitialiserOuverture(ContexteArbreTVA contexte, String identifiantMenu)
        {
            Wait wait = new Wait();
            // Starts as an empty result so it is definitely assigned when it is read after the try
            // block.
            BusinessResult<DeclarationTVA> result = new BusinessResult<DeclarationTVA>();
            try
            {
                string title = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.CalculDeclarationTVA.TitreProcessus");
                string description = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.CalculDeclarationTVA.ChargementDeclaration");

                // The two extra steps are the ProgressOne calls before and after loading. The
                // branch taken below advances the remaining NbEtapesRecalculDeclarationTVA steps;
                // for example, 5 recalculation steps give a 7-step bar.
                int nbEtapes = CalculDeclTvaServiceManager.NbEtapesRecalculDeclarationTVA + 2;

                wait.Start(WaitDialogMode.Message, WaitOptions.None, nbEtapes, title, description);
                wait.ProgressOne();

                // Loads the declaration with all its content, because the rules below read
                // EtatDecl, ModeCalcul, the cash-basis flags and EstControleDeclOk.
                result = ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerDeclarationTVA(contexte.TypedContexteBranche.Parametre.DossierId, contexte.TypedContexteBranche.Parametre.DeclarationTVAId, NiveauContenuDeclarationTVA.Tout);

                // If loading fails or returns no value, every recalculation is skipped, but the
                // load's violations are still shown after the dialog closes.
                if (result.IsSuccess && result.Value != null)
                {
                    wait.ProgressOne();

                    #region Recalculs TVA
                    // Only steps 1 and 2 assign this variable. Step 3 merges straight into result,
                    // so only a recalculation can trigger the notification below.
                    BusinessResult businessResult = null;

                    // ÉTAPE 1 : Doit-on recalculer la déclaration ?
                    if (CalculDeclarationTVARules.DoitCalculerDeclarationTVA(result.Value))
                    {
                        // The same wait object is passed in so the service can advance the shared
                        // progress bar.
                        businessResult = CalculDeclTvaServiceManager.RecalculerDeclarationTVA(
                           contexte.TypedContexteBranche.Parametre.DossierId,
                           contexte.TypedContexteBranche.Parametre.DeclarationTVAId,
                           (int)ContextDossierCourantHelper.Instance.TailleNumeroCompte,
                           result.Value.EtatDecl,
                           result.Value.ModeCalcul,
                           contexte.TypedContexteBranche.Parametre.CodePays,
                           wait
                        );
                    }
                    // ÉTAPE 2 : Recalcul manuel de la TVA sur encaissement
                    else if (CalculDeclarationTVARules.DoitCalculerTVAEncaissement(result.Value.EtatDecl, result.Value.EstCalculEncais, result.Value.EstCalculEncaisManuel)
                             && CalculDeclarationTVARules.EstPossibleCalculerTVAEncais(result.Value, false))
                    {
                        // Reached only when no full recalculation is needed, the cash-basis
                        // calculation is due, and it is possible for this declaration.
                        businessResult = CalculDeclTvaServiceManager.RecalculerTVAEncaissement(
                             contexte.TypedContexteBranche.Parametre.DossierId,
                             contexte.TypedContexteBranche.Parametre.DeclarationTVAId,
                             (int)ContextDossierCourantHelper.Instance.TailleNumeroCompte,
                             contexte.TypedContexteBranche.Parametre.CodePays,
                             wait
                        );
                    }
                    // ÉTAPE 3 : Contrôle de la déclaration TVA
                    else if (result.Value.EstControleDeclOk == null)
                    {
                        // True only for the FAC and DEB calculation modes; every other mode passes
                        // false to the control.
                        Boolean isCalculFACDEB = (result.Value.ModeCalcul == ModeCalculDeclarationTVA.FAC || result.Value.ModeCalcul == ModeCalculDeclarationTVA.DEB);
                        result.Merge(CalculDeclTvaServiceManager.ControlerMouvementsTVA(
                           contexte.TypedContexteBranche.Parametre.DossierId,
                           contexte.TypedContexteBranche.Parametre.DeclarationTVAId,
                           (int)ContextDossierCourantHelper.Instance.TailleNumeroCompte,
                           isCalculFACDEB,
                           wait
                        ));
                    }
                    // ÉTAPE 4 : Fin traitement sans recalcul
                    else
                    {
                        // On fait quand même avancer la barre jusqu'au bout
                        wait.Progress(CalculDeclTvaServiceManager.NbEtapesRecalculDeclarationTVA);
                    }

                    // A null value means step 3 or step 4 ran. Its violations are merged either
                    // way, but the notification is sent only when the recalculation succeeded.
                    if (businessResult != null)
                    {
                        result.Merge(businessResult);
                        if (businessResult.IsSuccess)
                        {
                            this.NotifierPointageTva();
                        }
                    }
                    #endregion
                    
                }
            }
            finally
            {
                // Runs in finally so the dialog closes even if loading or a recalculation throws.
                // In that case the exception propagates and no violations are shown.
                wait.Stop();
            }

            // Violations from the load, the recalculation and the control have all been merged
            // into result by this point.
            if (result.HasViolations())
            {
                UIBusinessResultHelper.ShowViolations(result, false);
            }
        }

        protected override Nullable<DateTime> ObtenirDatePeriode(ContexteArbreTVA contexte)
        {
             // The period date is the declaration date from the branch parameters.
             return contexte.TypedContexteBranche.Parametre.DateDeclaration;
        }

        /// <summary>
        /// Permet de notifier
        /// </summary>
        public NotificationManager NotificationManager
        {
            // Creates the manager on first access and reuses it for both sending and processing
            // messages.
            get
            {
                if (this._notificationManager == null)
                {
                    this._notificationManager = new NotificationManager();
                }

                return this._notificationManager;
            }
        }

        public void TraiterMessagesRecus()
        {
            // Part of INotificationModule: hands received messages to the shared manager.
            this.NotificationManager.TraiterMessages();
        }

        private void NotifierPointageTva()
        {
            // The message is queued first and then sent immediately, so nothing stays pending
            // after a recalculation.
            this.NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.NotificationPointageTva);
            this.NotificationManager.EnvoyerMessages();
        }
    }
}
