using System;
using System.Collections.Generic;
using System.ComponentModel;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.DeclotureExercice;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Représente le module de déclôture d'un exercice.
    /// </summary>
    public class DeclotureExerciceModule : UIItemModule<DeclotureExerciceUI, DeclotureExerciceUIView>
    {
        #region Données d'instances

        /// <summary>
        /// Données d'instance pour la propriété PreferencesGenerale.
        /// </summary>
        private CO_PrefGenerale _prefsGenerale;

        #endregion // Données d'instances

        #region Propriétés observées

        /// <summary>
        /// propriété observée dont la valeur est renvoyée par la propriété ColonneNonDispoFAHRightType.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<DeclotureExerciceUI>>.ViewValueProperty<DeclotureExerciceModule, RightType> ColonneNonDispoFAHRightTypeProperty = new ViewBase<ItemOfEntity<DeclotureExerciceUI>>.ViewValueProperty<DeclotureExerciceModule, RightType>("ColonneNonDispoFAHRightType");

        #endregion // Propriétés observées

        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe DeclotureExerciceModule.
        /// </summary>
        public DeclotureExerciceModule()
        {
            // Subscribes to a shared view instance, so every module created adds a handler there.
            DeclotureExerciceUIView.DeclotureExerciceUIViewInstance.SetDefaultValues += this.DeclotureExerciceUIViewInstance_SetDefaultValues;

            Manager.SaveExecuted += this.Manager_SaveExecuted;
            Manager.AfterSaveExecuted += this.Manager_AfterSaveExecuted;
        }

        #endregion // Constructeurs

        #region Méthodes publiques

        /// <summary>
        ///  Evenement exécuté quand le module est initilisé.       
        /// </summary>
        public override void OnInitialized()
        {
            // Add must run before the selection, since the selection walks the list loaded by the
            // default-values handler.
            base.OnInitialized();
            Manager.Add();
            DeclotureExerciceUIView.DeclotureExerciceUIViewInstance.SetDefaultValues -= this.DeclotureExerciceUIViewInstance_SetDefaultValues;
            this.SelectionnerDernierExerciceClos();
        }
        #endregion // Méthodes publiques

        #region Propriétés d'instance

        /// <summary>
        /// Indique si la closture doit déclencher un processus de synchronisation à la sortie de la form.
        /// </summary>
        public bool EstModificationDemandantSynchro
        {
            get;
            set;
        }

        #endregion // Propriétés d'instance

        #region Méthodes privées

        /// <summary>
        /// Evénement éxécuté  après l'attribution de valeurs par défaut à l'instance demandée.
        /// </summary>
        /// <param name="sender">Object depuis lequel est appelé l'événement.</param>
        /// <param name="e">Attribut de type <see cref="EntityInstancePropertyEventArgs"/>.</param>
        private void DeclotureExerciceUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<DeclotureExerciceUI, DeclotureExerciceUIView> e)
        {
            // Both flags are passed as false; the list loaded here is what
            // SelectionnerDernierExerciceClos walks.
            Lanlavik.Data.BusinessResult<List<ConsultationExercice>> result = Lanlavik.ServiceModel.ServiceProviderHelper<IExerciceService>.Instance.ChargerConsultationExercices(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, false, false);
            if (CheckBusinessResult(result))
            {
                e.NewEntity.ListeConsultationExercice = result.Value;
                // ParamContexteDecloture is only created when the load succeeds; otherwise later
                // code that dereferences it will meet null.
                e.NewEntity.ParamContexteDecloture = new ParamContexteDecloture();
                // Loans/contracts and assets are both selected by default; assets may be turned
                // off later by the web check.
                e.NewEntity.ParamContexteDecloture.EstDeclotureEmpruntsContrats = true;
                e.NewEntity.ParamContexteDecloture.EstDeclotureImmos = true;
            }

            e.IsRecordable = true;
        }

        /// <summary>
        /// Evenement executé a l'enregistrement du manager
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'événement.</param>
        /// <param name="e">Paramètres de l'événement.</param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            Lanlavik.Data.BusinessResult result = new Lanlavik.Data.BusinessResult();
            // Uses the row currently selected in the list, which starts on the last closed year.
            Exercice exercice = this.CurrentItem.ListeConsultationExercice.CurrentItem.Exercice.UpdatingEntity;
            ParamContexteDecloture paramContexteDecloture = this.CurrentItem.ParamContexteDecloture.UpdatingEntity;
            DeclotureManager declotureManager = new DeclotureManager(this, exercice.DossierId, exercice.Id, paramContexteDecloture);

             // Checked before asking anything, so the user never confirms a reopen that is not
             // allowed.
             Lanlavik.Data.BusinessResult estPossibleLancerDeclotureResult = declotureManager.EstPossibleLancerDecloture();
            // on ne peut pas decloturer s'il y a un exercice antérieur non clos ou un exercice postérieur clos
            result.Merge(estPossibleLancerDeclotureResult);
            if (result.IsSuccess)
            {
                // The confirmation shows the year's alpha code and its start and end dates in
                // short format.
                if (DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.DeclotureExerciceForm.QuestionLancementDecloture", exercice.CodeAlpha, exercice.DtDeb.ToShortDateString(), exercice.DtFin.ToShortDateString())) == System.Windows.MessageBoxResult.OK)
                {
                    bool infoSituationHarmonisationAEncorAfficher = false;

                    // Vérification de l'existence d'une situation d'harmonisation en tant que note a afficher
                    Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Periode> resultChargerSituationHarmonisation = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Periodes.IPeriodeService>.Instance.ChargerSituationHarmonisation(exercice.DossierId, exercice.Id);
                    // A failed load stops the reopen, because the launch below runs only when the
                    // merged result is still a success.
                    result.Merge(resultChargerSituationHarmonisation);
                    if (result.IsSuccess && resultChargerSituationHarmonisation.Value != null)
                    {
                        // Answering No to keeping the harmonisation situation makes the flag true,
                        // so the information is still shown as a note.
                        infoSituationHarmonisationAEncorAfficher = DialogBox.ShowMessage("ComptaGenerale.Periodes.Exercices.DeclotureExerciceForm.ConfirmationConservationSituationHarmonisation", System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.No;
                    }

                    if (result.IsSuccess)
                    {
                        // The wait status is shown here and not hidden in this method.
                        Lanlavik.Wait.DefaultWaitService.ShowWaitStatus();
                        Lanlavik.Data.BusinessResult<bool> resultLancerDecloture = declotureManager.LancerDecloture(infoSituationHarmonisationAEncorAfficher);

                        // Contrairement aux autres modules, on ne veut pas afficher les warnings/errors dans une modale 
                        // mais les récupérer dans la liste des notes car les messages peuvent être nombreux sans impacter l'exécution du merge final
                        if (resultLancerDecloture.Value == true && resultLancerDecloture.HasViolations())
                        {
                            // Violations are added as warnings only when the reopen returned true,
                            // so errors still fail the save below.
                            foreach (var violation in resultLancerDecloture.Violations)
                            {
                                result.AddWarning(violation.ErrorKind, violation.Message);
                            }
                        }
                        else
                        {
                            result.Merge(resultLancerDecloture);
                        }
                    }
                }
                else
                {
                    // Cancel marks the save as failed without adding any violation, so
                    // CheckBusinessResult is skipped.
                    e.Success = false;
                }
            }

            // The success state checked here is the one the save started with, unless the cancel
            // branch set it false.
            if (e.Success)
            {
                e.Success = this.CheckBusinessResult(result);
                // The form's sync request depends on this flag, so only a checked, successful
                // reopen triggers it.
                this.EstModificationDemandantSynchro = e.Success;
            }
        }

        /// <summary>
        /// Suppression de la BusinessResult après l'enregistrement si pas d'erreur
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'événement.</param>
        /// <param name="e">Paramètres de l'événement.</param>
        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Runs after every save, so messages from one attempt do not carry over to the next.
            this.ClearBusinessResult();
        }

        /// <summary>
        /// Retourne un objet RightType donnant les droits d'accès à l'analyse des immos sur le web 
        /// </summary>
        /// Espèce de ComboRight mais avec le cas du FAH temporaire
        /// Module Immo :                  _
        /// Licence | Licence  |     W       | M
        /// Immo    | Immo Web | Immos+DocDv | Résultat
        /// oui     | oui      |    oui      | 1
        /// oui     | oui      |    non      | 0
        /// oui     | non      |    oui/non  | 0
        /// non     | oui/non  |    oui/non  | 0
        /// W = PrefGlobalImmoVisibleWeb:Preferences
        /// M = Mode FAH temporaire
        /// 
        ///  
        /// Retourne RightType :
        ///     - D si le module IMMO est présent en licence mais que l'utilisateur a coché l'option de masquer la visibilité WEB
        ///     - V si le module IMMO + WEB est présent en licence
        public RightType DroitDeclotureModuleImmobilisations => DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.Immobilisations) && (!ApplicationHelper.EstModeFAH || ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.FAH_ModeFonctionnement2) ?
                ModuleAccesImmobilisationsVersWebRules.EstActivable(this.PreferencesGenerale) ? RightType.Update : RightType.ReadOnly
                : RightType.Hidden;

        /// <summary>
        /// Retourne RightType pour la colonne non disponible en mode FAH :
        ///     - Hidden pour le mode FAH Mode 2
        ///     - Visible sinon
        /// </summary>
        public static RightType ColonneNonDispoFAHRightType => ApplicationHelper.EstModeFAH && ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.FAH_ModeFonctionnement2 ?
                RightType.Hidden
                : RightType.Update;

        /// <summary>
        /// Retourne RightType : 
        ///     - H si le module STOCKS n'est pas présent en licence ou si mode FAH Mode 2
        ///     - D sinon
        /// </summary>
        public static RightType DroitDeclotureModuleStocks => DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.Stocks) && (!ApplicationHelper.EstModeFAH || ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.FAH_ModeFonctionnement2) ?
                RightType.ReadOnly
                : RightType.Hidden;

        /// <summary>
        /// Retourne RightType : 
        ///     - H si ni le module EMPRUNTS ni le module CONTRATS n'est présent en licence ou mode FAH Mode 2
        ///     - V sinon
        /// </summary>
        public static RightType DroitDeclotureModuleEmpruntsContrats => (DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.Emprunts) || 
            DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.Contrats)) && (!ApplicationHelper.EstModeFAH || ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.FAH_ModeFonctionnement2) ?
                RightType.Update
                : RightType.Hidden;

        /// <summary>
        /// Retourne la visibilité pour masquer le message d'avertissement en cas d'export.
        /// </summary>
        public static System.Windows.Visibility VisibiliteMessageAvertissement =>
            DroitsRules.EstExport(ClientContext.Current.InstalledLicence.Country) ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;

        /// <summary>
        /// Sélectionne le dernier exercice clôturé
        /// </summary>
        private void SelectionnerDernierExerciceClos()
        {
            // With no list loaded there is no selection and the asset flag is left untouched.
            if (CurrentItem != null && CurrentItem.ListeConsultationExercice != null)
            {
                // Walks backward from the newest year; if none is closed the cursor stops on the
                // first row.
                CurrentItem.ListeConsultationExercice.MoveCurrentToLast();
                bool dernierExerciceClosTrouve = false;
                do
                {
                    if (CurrentItem.ListeConsultationExercice.CurrentItem.Entity.Exercice.EtatExerciceId == EtatExercice.Clos)
                    {
                        dernierExerciceClosTrouve = true;
                        // In a do-while, continue jumps to the loop condition, which ends the loop
                        // once the flag is true.
                        continue;
                    }
                }
                while (dernierExerciceClosTrouve == false && CurrentItem.ListeConsultationExercice.MoveCurrentToPrevious());

                // BeginEdit is guarded so an edit already open is not started twice before
                // EndEdit.
                if (!CurrentItem.ParamContexteDecloture.IsEditing)
                {
                    CurrentItem.ParamContexteDecloture.BeginEdit();
                }
                // Reset to true first so a failed web check keeps the default instead of a stale
                // value.
                CurrentItem.ParamContexteDecloture.EstDeclotureImmos = true;
                // The web check runs only when the preference allows web asset access and a year
                // is selected.
                if (ModuleAccesImmobilisationsVersWebRules.EstActivable(this.PreferencesGenerale) && CurrentItem.ListeConsultationExercice.CurrentItem != null)
                {
                    BusinessResult<Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ApiConnect.IApiConnectManager> resultCreationMsal = Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Helper.ConnexionMsalHelper.CreerConnexionMsal(this.CurrentItem.ListeConsultationExercice.CurrentItem.Exercice.UpdatingEntity.DossierId);
                    if (CheckBusinessResult(resultCreationMsal))
                    {
                        BusinessResult<bool> resultCheckDeclotureMOduleImmo = DeclotureManager.PeutDecloturerModuleImmoWeb(resultCreationMsal.Value, this.CurrentItem.ListeConsultationExercice.CurrentItem.Exercice.UpdatingEntity.DossierId, this.CurrentItem.ListeConsultationExercice.CurrentItem.Exercice.UpdatingEntity.DtDeb); // pas utile de check l'App Type Déployé, le bouton est grisé si on n'est pas au bon endroit
                        if (CheckBusinessResult(resultCheckDeclotureMOduleImmo))
                        {
                            // The check result decides the asset flag; on a failed check the true
                            // set above stays.
                            CurrentItem.ParamContexteDecloture.EstDeclotureImmos = resultCheckDeclotureMOduleImmo.Value;
                        }
                    }
                }
                // Closes the edit even when the connection or check failed.
                CurrentItem.ParamContexteDecloture.EndEdit();
            }
        }

        /// <summary>
        /// Accesseur pour les préférences générales mises en cache sur ce client.
        /// Permet d'éviter de multiples accès serveur.
        /// </summary>
        private CO_PrefGenerale PreferencesGenerale
        {
            get
            {
                // The preferences are loaded once and cached; a failed load leaves the field null
                // and tries again on the next read.
                if (_prefsGenerale == null)
                {
                    var resultGet = new ObjectContext().InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId);
                    if (this.CheckBusinessResult(resultGet))
                    {
                        _prefsGenerale = resultGet.Value;
                    }
                }

                return _prefsGenerale;
            }
        }

        #endregion // Méthodes privées
    }
}
