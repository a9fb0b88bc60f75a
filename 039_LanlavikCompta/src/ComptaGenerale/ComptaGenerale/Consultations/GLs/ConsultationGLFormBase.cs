using Lanlavik.Windows.Data;
using System;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIControls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs {
    ///<summary><para/>Base class of a form that displays GL consultations.</summary>
    public abstract class ConsultationGLFormBase : ConsultationMajeureFormBase {

        /// <summary>Gets the module associated with the current form</summary>
        /// <value>The module associated with the current form</value>
        protected abstract ConsultationGLModuleBase ConsultationModule {
            get;
        }

        /// <summary>Gets the contol which allows to go from a GL to another.</summary>
        /// <value>The contol which allows to go from a GL to another.</value>
        protected abstract Navigator NavigateurGrille {
            get;
        }

        /// <summary>Gets the data grid</summary>
        /// <value>The data grid.</value>
        protected abstract ExtendedDataGrid GrilleMouvement {
            get;
        }

        /// <summary>Gets the selector control for accounts</summary>
        /// <value>The selector control for accounts</value>
        protected abstract CptNavigControl NavigateurCompte {
            get;
        }

        /// <summary>Gets the movement grid control.</summary>
        /// <value>The movement grid control.</value>
        protected abstract ConsultationMvtGrilleControl GrilleMouvementControl {
            get;
        }

        /// <summary>Base initialize</summary>
        protected void BaseInitialize() {
            // Must be called once, after the abstract controls exist. Calling it again would
            // subscribe every handler a second time, so each event would be processed twice.
            NavigateurGrille.LinkedDataGrid = GrilleMouvement;

            NavigateurCompte.VerifierBusinessResult += NavigateurCompte_VerifierBusinessResult;
            NavigateurCompte.InitialiserFiltres += NavigateurCompte_InitialiserFiltres;
            NavigateurCompte.ChangementCompte += NavigateurCompte_ChangementCompte;
            NavigateurCompte.PreviewNavigation += NavigateurCompte_PreviewNavigation;
            NavigateurCompte.VerifierCompteCandidat += NavigateurCompte_VerifierCompteCandidat;
            NavigateurCompte.InitialiserNiveauContenuCompteModule(ConsultationModule.ObtenirNiveauContenuCompte());

            EntreeSurFiltrePrincipal += ConsultationGLFormBase_EntreeSurFiltrePrincipal;
            Activated += ConsultationGLFormBase_Activated;
            Closed += ConsultationGLFormBase_Closed;

            ConsultationModule.GrilleMouvement = GrilleMouvement;
            ConsultationModule.UIFormMetier = this;
            ConsultationModule.MettreFocusCelluleEnModification = MettreFocusCelluleEnModification;
            ConsultationModule.OnDemandeDonnerFocusConteneurLignesConsultationsEvent += ConsultationModule_OnDemandeDonnerFocusConteneurLignesConsultationsEvent;
            GrilleMouvementControl.OnDemandeAfficherVisionneuseEcritureRecusEvent += GrilleMouvementControl_OnDemandeAfficherVisionneuseEcritureRecusEvent;
            GrilleMouvementControl.OnDemandeAfficherVisionneuseDocumentGEDEvent += GrilleMouvementControl_OnDemandeAfficherVisionneuseDocumentGEDEvent;
            RequestBringIntoView += ConsultationGLFormBase_RequestBringIntoView;
            ConsultationModule.OnSelectionnerToutesLesLignes += ConsultationModule_OnSelectionnerToutesLesLignes;
        }

        private void ConsultationModule_OnSelectionnerToutesLesLignes(object sender, System.EventArgs e) {
            GrilleMouvement.SelectAll();
        }

        void ConsultationGLFormBase_RequestBringIntoView(object sender, System.Windows.RequestBringIntoViewEventArgs e) {
            // Marking every bring-into-view request as handled stops it from bubbling to enclosing
            // scroll containers, so focusing a child does not scroll the form.
            e.Handled = true;
        }

        /// <summary>
        /// Receive event from MouvementDetailControl
        /// </summary>
        void GrilleMouvementControl_OnDemandeAfficherVisionneuseEcritureRecusEvent(object sender, System.EventArgs e) {
            // The entry viewer opens only when the consultation was not started from an external
            // application; a null flag counts as not external.
            if(!ConsultationModule.CurrentItem.ParamAffichage.EstDepuisApplicationExterne.GetValueOrDefault()) {
                //Ne pas afficher la visionneuse de mouvement dans Iwc.
                ConsultationModule.AfficherVisionneuseEcriture();
            } 
        }

        /// <summary>
        /// Receive event from MouvementDetailControl
        /// </summary>
        void GrilleMouvementControl_OnDemandeAfficherVisionneuseDocumentGEDEvent(object sender,System.EventArgs e) {
            ConsultationModule.ConsulterDetacherListeDocumentEcriture();
        }

        void ConsultationGLFormBase_Activated(object sender, System.EventArgs e) {
            // Received messages are processed at Input priority instead of inside the Activated
            // handler. The window therefore finishes activating before the messages are handled.
            Dispatcher.BeginInvoke(new System.Action(() => ConsultationModule.TraiterMessagesRecus()), System.Windows.Threading.DispatcherPriority.Input);
        }

        void ConsultationGLFormBase_Closed(object sender, System.EventArgs e) {
            // Removes this consultation's notification when the form closes.
            ConsultationModule.NotificationManager.RetirerNotification();
        }

        void NavigateurCompte_VerifierCompteCandidat(object sender, SensNavigationEventArgs e) {
            // The module may substitute another account for the requested one, depending on the
            // navigation direction. Writing its CompteId back makes the navigator move to the
            // account the module settled on.
            ConsultationModule.RechercherCompteCandidat(e.SensNavigation, e.CompteId);
            e.CompteId = ConsultationModule.CompteId;
        }

        void NavigateurCompte_ChangementCompte(object sender, System.EventArgs e) {
            // Navigation has finished here, so the "Navigation" state included in
            // PreviewNavigation is removed before refreshing. It is removed only when active, so a
            // second change is harmless.
            State etatNavigation = new State("Navigation");
            if(ConsultationModule.States.IsActive(etatNavigation)) {
                ConsultationModule.States.Exclude(etatNavigation);
            }

            // While the refresh runs, this state tells the module that the candidate account
            // search has already been done for this change. The finally block removes it even if
            // the refresh throws, so later refreshes search again.
            State etatReferenceTrouve = new State("EtatRechercheCompteCandidatDejaEffectuee");
            ConsultationModule.States.Include(etatReferenceTrouve);
            try {
                ConsultationModule.ActualiserConsultationCommand.Execute(null);
            } finally {
                ConsultationModule.States.Exclude(etatReferenceTrouve);
            }
        }

        void NavigateurCompte_PreviewNavigation(object sender, Lanlavik.Windows.Data.ExecutedEventArgs e) {
            // For a restricted account, navigation is always refused. None of the save, validation
            // or filter steps run, and the "Navigation" state is not included.
            if(!ConsultationModule.EstCompteBride) {
                //On met le module en état busy pour être certain que l'état d'interface est correcte pendant l'exécutation des validations et des vérifications
                //avant d'aller modifier le filtre principal dans le module. Par exemple, l'état "Modifiable" ne doit pas être actif si le bouton de sauvegarde est actif à la suite d'une modification.
                ConsultationModule.States.Include(new State("Navigation"));

                // Pending edits are saved before the filters change; if the save fails or is
                // declined, Success stays false and the navigator keeps the current account.
                e.Success = ConsultationModule.SauvegardeSiModification();
                if(e.Success) {
                    //On valide pour s'assurer que les valeurs des filtres seront toujours valides même après la fin de la modification du navigateur.
                    e.Success = ConsultationModule.Filtres.Validate(System.Globalization.CultureInfo.CurrentUICulture);
                    if(e.Success) {
                        // Each step runs only if the previous one succeeded. The last filter is
                        // memorised only when the save, the validation and the business checks
                        // have all passed.
                        e.Success = ConsultationModule.CheckBusinessResult(ConsultationModule.FaireAvantAppliquerFiltre());
                        if(e.Success) {
                            //On mémorise toujours le dernier filtre qui a été appliqué pour le passer aux DataProvider.
                            ConsultationModule.MemoriserDernierFiltreApplique();
                        }
                    }
                }
            } else {
                e.Success = false;
            }
        }

        void NavigateurCompte_VerifierBusinessResult(object sender, Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.VerifierBusinessResultEventArgs e) {
            ConsultationModule.CheckBusinessResult(e.businessResult);
        }

        void NavigateurCompte_InitialiserFiltres(object sender, InitialiserFiltresCptEventArgs e) {
            // A null argument is ignored, and the lookup filters are left unchanged.
            if (e != null) {
                ConsultationModule.InitialiserFiltreLookupCompte(e.CptQueryFilter, e.CptDataFilter);
            }
        }

        void ConsultationGLFormBase_EntreeSurFiltrePrincipal(object sender, System.EventArgs e) {
            // Entering on the main filter refreshes the consultation.
            ConsultationModule.ActualiserConsultationCommand.Execute(null);
        }

        /// <summary>Méthode utilsé par l'extenalisation</summary>
        /// <param name="compte">Numéro de compte</param>
        /// <param name="exoCode">Code d'exercice</param>
        /// <param name="classeEcriId">Classe d'écriture</param>
        /// <param name="mouvementId">Id du mouvement à sélectionner</param>
        public virtual void ShowGLInterop(string compte, int exoCode, ClasseEcriture? classeEcriId, Guid? mouvementId) {

            ContexteConsultationGL contexte = new ContexteConsultationGL();
            contexte.Compte = compte;

            BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> result;

            ////* On crée l'exercice voulu
            result = ConsultationModule.InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider>().ChargerExerciceParCode(UIContextBase<Compta.Common.EntreeComptaUIContext>.GetContext(ConsultationModule).DossierId, exoCode);

            // If the fiscal year cannot be loaded for this code in the current dossier, the form
            // is not shown and nothing reports the failure to the caller.
            if(result.IsSuccess) {

                // The consultation period is the whole fiscal year. For example, a year running
                // from 1 January to 31 December gives those two dates as the start and end of the
                // consultation.
                contexte.DateDebutConsultation = result.Value.DtDeb;
                contexte.DateFinConsultation = result.Value.DtFin;

                // A null class, FI, Solde and Prevision all open in fiscal mode; every other class
                // opens in management mode. Only Prevision also turns on the extra-accounting
                // calculation.
                if(!classeEcriId.HasValue || classeEcriId.Value == ClasseEcriture.Fiscale || classeEcriId.Value == ClasseEcriture.Solde || classeEcriId.Value == ClasseEcriture.Previsionnelle) {
                    // FI ou Extra-comptable ou dans le cas null
                    contexte.ModeFiscalGestion = ModeFiscalGestion.Fiscal;

                    contexte.EstCalculExtraComptable = classeEcriId.HasValue && classeEcriId.Value == ClasseEcriture.Previsionnelle;
                } else {
                    contexte.ModeFiscalGestion = ModeFiscalGestion.Gestion;
                }
                // A null id means no particular movement is preselected.
                contexte.IdMouvementSelectionne = mouvementId;

                ContexteInformationGL modalContext = new ContexteInformationGL(contexte);
                Show(modalContext);
            }
        }

        #region Methodes de FocusManagement

        /// <summary>
        /// Réagit à la demande de donner le focus au ExtendedDataGrid des lignes des mouvements de la consultation
        /// </summary>
        void ConsultationModule_OnDemandeDonnerFocusConteneurLignesConsultationsEvent(object sender, System.EventArgs e) {
            Windows.UIFocusManager.SetFocus(GrilleMouvement);
        }

        /// <summary>
        /// Méthode spécifique permettant de mettre le focus à la bonne place lors de l'ouverture de la consultation
        /// </summary>
        public void MettreFocusCelluleEnModification() {
            // The focus is moved only when the list has movements and one of them is current;
            // otherwise the call does nothing.
            if (!ConsultationModule.CurrentItem.ListeMvt.IsNullOrEmpty() &&
                ConsultationModule.CurrentItem.ListeMvt.CurrentItem != null) {
                ExtendedDataGridHelper.MettreFocusCelluleEnModification(ConsultationModule.CurrentItem.ListeMvt.CurrentItem, GrilleMouvement);
            }
        }
        #endregion
    }
}
