/*
 * Manages a dialog grid of application periods for one setting, where each row's start date opens
 * a period that ends the day before the next row starts. Initialiser stores the caller's callbacks
 * and loads the rows, then InitialiserApresChargement computes display and end dates, resets the
 * module and only then hooks the start-date validation. Edits flow through static property
 * handlers that check the new start date against its neighbours and rewrite the previous row's end
 * date. On save, the added, modified and deleted rows go back to the caller; Valider also passes
 * the chosen start date and closes the form. DetacherEvenements must run when the window closes,
 * since several handlers sit on static descriptors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Commands;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module de saisie/modif/suppr des dates d'application
    /// </summary>
    public class DateApplicationDonneeSaisieModule : UIListModule<UIParametrageDonneeDefinitionSaisieDateApplication, UIParametrageDonneeDefinitionSaisieDateApplicationView>
    {
        #region instance d'actions
        /// <summary>
        /// action de boettage de verif et enregistrement
        /// </summary>
        private Action<IList<UIParametrageDonneeDefinitionSaisieDateApplication>, IList<UIParametrageDonneeDefinitionSaisieDateApplication>, IList<UIParametrageDonneeDefinitionSaisieDateApplication>> _validerModifications;
        
        /// <summary>
        /// action de boettage pour la validation de la selection dans le grd des dates d'applications.
        /// </summary>
        private Action<DateTime?> _validerSelection;

        /// <summary>
        /// When true, Initialiser accepts a null parameter object and works on an empty list
        /// instead of throwing.
        /// </summary>
        private bool _testUiFormProxy;
        #endregion
        #region Commandes

        /// <summary>
        /// Accesseur sur la commande Valider 
        /// </summary>
        public ViewCommand ValiderCommand
        {
            get
            {
                return GetValue(ValiderCommandProperty);
            }
        }

        /// <summary>
        /// Propriété de la commande Valider 
        /// </summary>
        public static readonly ViewCommandProperty<DateApplicationDonneeSaisieModule> ValiderCommandProperty = new ViewCommandProperty<DateApplicationDonneeSaisieModule>("ValiderCommand", ValiderCommandProperty_Execute);
        /// <summary>
        /// The selection callback runs and the form closes with OK only when SaveExecutedDefault
        /// returns true, so a failed save keeps the dialog open.
        /// </summary>
        private static void ValiderCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DateApplicationDonneeSaisieModule> e)
        {
            if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                if (e.EntityView._validerSelection != null)
                {
                    UIParametrageDonneeDefinitionSaisieDateApplication uiDonneeSaisie = null;
                    // With no current row, this falls back to the last row. Under the ascending
                    // sort set in the constructor, that is the period with the latest start date.
                    if (e.EntityView.CurrentItems.CurrentItem != null)
                    {
                        uiDonneeSaisie = e.EntityView.CurrentItems.CurrentItem.Entity;
                    }
                    else
                    {
                        uiDonneeSaisie = (e.EntityView.CurrentItems.Last()).Entity;
                    }
                    // Only the underlying start date is passed back, not the display value, which
                    // stays null on the first row.
                    e.EntityView._validerSelection(uiDonneeSaisie.DonneeSaisieParametrage.DateDebutApplication);
                }
                UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.OK;
            }
        }
        /// <summary>
        /// Accesseur sur la commande Annuler 
        /// </summary>
        public ViewCommand AnnulerCommand
        {
            get
            {
                return GetValue(AnnulerCommandProperty);
            }
        }

        /// <summary>
        /// Propriété de la commande Annuler 
        /// </summary>
        public static readonly ViewCommandProperty<DateApplicationDonneeSaisieModule> AnnulerCommandProperty = new ViewCommandProperty<DateApplicationDonneeSaisieModule>("AnnulerCommand", AnnulerCommandProperty_Execute);
        /// <summary>
        /// Nothing is saved or reverted here. Pending changes are left to the caller, which reads
        /// DialogResult.
        /// </summary>
        private static void AnnulerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DateApplicationDonneeSaisieModule> e)
        {
            // on ferme juste le form
            UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Accesseur sur propriété TypeDateApplication 
        /// </summary>
        public string TypeDateApplication
        {
            get
            {
                // Holds the resource label computed from the parameters in Initialiser. It is not
                // the enum value itself.
                return GetValue(TypeDateApplicationProperty);
            }
            set
            {
                SetValue(TypeDateApplicationProperty, value);
            }
        }

        // Description de la propriété TypeDateApplication
        public static readonly ViewValueProperty<DateApplicationDonneeSaisieModule, String> TypeDateApplicationProperty =
                new ViewValueProperty<DateApplicationDonneeSaisieModule, String>("TypeDateApplication");

        /// <summary>
        /// Accesseur sur la commande AideEcran 
        /// </summary>
        public ViewCommand AideEcranCommand
        {
            get
            {
                return GetValue(AideEcranCommandProperty);
            }
        }


        /// <summary>
        /// Propriété de la commande AideEcran 
        /// </summary>
        public static readonly ViewCommandProperty<DateApplicationDonneeSaisieModule> AideEcranCommandProperty = new ViewCommandProperty<DateApplicationDonneeSaisieModule>("AideEcranCommand", AideEcranCommandProperty_Execute);
        private static void AideEcranCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DateApplicationDonneeSaisieModule> e)
        {
            // Opens the help page by its resource key. No module state is read.
            FenetreAideHelper.AfficherAide("ApplicationParametree.Administrer.DateApplicationParametrageDonneeForm.AideEcran");
        }
        #endregion
        #region Constructeurs
        /// <summary>
        /// Constructeur statique
        /// </summary>
        static DateApplicationDonneeSaisieModule()
        {
        }

        /// <summary>
        /// Constructeur de la class
        /// </summary>      
        public DateApplicationDonneeSaisieModule()
        {
            // Tri de la grille sur la date début Applicaion
            this.CurrentItems.SortDescriptions.Add(new SortDescription("DonneeSaisieParametrage.DateDebutApplication", ListSortDirection.Ascending));

            // These descriptors are static, so the subscriptions outlive this instance until
            // DetacherEvenements removes them. The Changing and Initialized handlers are hooked
            // later, in InitialiserApresChargement.
            UIParametrageDonneeDefinitionSaisieDateApplicationView.DateDebutApplicationPourAffichageProperty.Changed += DateDebutApplicationPourAffichageProperty_Changed;
            UIParametrageDonneeDefinitionSaisieDateApplicationView.UIParametrageDonneeDefinitionSaisieDateApplicationViewInstance.SetDefaultValues += UIParametrageDonneeDefinitionSaisieDateApplicationViewInstance_SetDefaultValues;

            // The delete hooks supply a custom confirmation text and rebuild the end dates after
            // rows are removed.
            CurrentItemsProperty.DeleteRequestMessage += CurrentItemsProperty_DeleteRequestMessage;
            CurrentItemsProperty.DeleteItems += CurrentItemsProperty_DeleteItems;

            // Manager hooks control when Delete is enabled, intercept Cancel to ask for
            // confirmation and rebuild end dates, and run Valider after a save.
            this.Manager.PreviewCommandCanExecute += Manager_PreviewCommandCanExecute;
            this.Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
            this.Manager.SaveExecuted += Manager_SaveExecuted;
        }

        /// <summary>
        /// Accesseur sur la  propriété TestUiFormProxy
        /// </summary>
        public bool TestUiFormProxy
        {
            get
            {
                return _testUiFormProxy;
            }
            set
            {
                _testUiFormProxy = value;
            }
        }

        #endregion

        #region régles de gestion

        /// <summary>
        /// Création du module de gestion des dates d'application
        /// <param name="parametres">parametre d'initialisation de la fenêtre des dates d'application</param>.
        /// </summary>
        public void Initialiser(FenetreDateApplicationParams<UIParametrageDonneeDefinitionSaisieDateApplication> parametres)
        {
            // A null argument is tolerated only in the TestUiFormProxy mode. Otherwise it raises
            // ArgumentNullException before any state is changed.
            if (parametres == null)
            {
                if (TestUiFormProxy)
                {
                    parametres = new FenetreDateApplicationParams<UIParametrageDonneeDefinitionSaisieDateApplication>();
                    parametres.ListeDonneeDateApplication = new List<UIParametrageDonneeDefinitionSaisieDateApplication>();
                }
                else
                {
                    throw new ArgumentNullException("parametres", "Le paramètre d'initialisation de la fenêtre des dates d'application est obligatoire");
                }
            }

            // Either callback may be null. Valider and the Valider command both check for null
            // before calling.
            this._validerModifications = parametres.MethodeRetour;
            this._validerSelection = parametres.MethodeSelectionDateApplication;

            // The enum value is turned into its localized text for display.
            TypeDateApplication = EnumHelper.GetResourceString(parametres.TypeDateApplication);
            // Loading goes through CurrentEntities, and the ascending sort on start date then
            // decides each row's index, which the period logic relies on.
            CurrentEntities.LoadFrom(parametres.ListeDonneeDateApplication);
        }

        /// <summary>
        /// Initialiser une fois le chargement terminé 
        /// </summary>
        public void InitialiserApresChargement()
        {
            // This must run after loading, because each row's end date is read from the row that
            // follows it in the sorted list.
            CurrentItems.ForEach(view => this.Initialiser_UIParametrageDonneeDefinitionSaisieDateApplicationViewInstance(view));
            // mise en lecture seule le module
            this.Manager.CancelExecutedDefault(this);
            // These handlers are hooked only after the display dates above are set and the module
            // is reset. Those initial assignments therefore skip the neighbour validation, and
            // loaded rows are not initialised a second time.
            UIParametrageDonneeDefinitionSaisieDateApplicationView.UIParametrageDonneeDefinitionSaisieDateApplicationViewInstance.Initialized += UIParametrageDonneeDefinitionSaisieDateApplicationViewInstance_Initialized;
            UIParametrageDonneeDefinitionSaisieDateApplicationView.DateDebutApplicationPourAffichageProperty.Changing += DateDebutApplicationPourAffichageProperty_Changing;
            // Starts on the first row, which has no deletable or editable start date.
            CurrentItems.MoveCurrentToFirst();
            
        }
        /// <summary>
        /// Initialise une dateApplicationView
        /// <param name="view">la dateApplicationView.</param>
        /// </summary>
        private void Initialiser_UIParametrageDonneeDefinitionSaisieDateApplicationViewInstance(UIParametrageDonneeDefinitionSaisieDateApplicationView view)
        {
            // The position in the sorted list decides both editability and the end date.
            Int32 index = CurrentItems.IndexOf(view);
            view.DateFinApplication = null;
            // The first period has no visible start date and is read-only. Every later row shows
            // its stored start date and may change it.
            if (index == 0)
            {
                view.DateDebutApplicationPourAffichage = null;
                view.DroitModificationDateApplication = RightType.ReadOnly;
            }
            else
            {
                view.DateDebutApplicationPourAffichage = view.DonneeSaisieParametrage.DateDebutApplication;
                view.DroitModificationDateApplication = RightType.Update;
            }
            // Each row except the last ends the day before the next row's stored start. For
            // example, a next start on the 1st of a month gives an end on the last day of the
            // previous month. The last row keeps the null end set above, meaning an open period.
            if (index < CurrentItems.Count - 1)
            {
                view.DateFinApplication = CurrentItems[index + 1].DonneeSaisieParametrage.DateDebutApplication.Value.AddDays(-1);
            }
        }

        /// <summary>
        /// Valider les modifications apportées par l'utilisateur.
        /// </summary>
        public void Valider()
        {
            // The three lists are passed in the order added, modified, deleted. Without a callback
            // the call does nothing.
            if (_validerModifications != null)
            {
                _validerModifications(AddedEntities, ModifiedEntities, DeletedEntities);
            }
        }

        /// <summary>
        /// Affecter la date de fin période lors d'un ajout/suppression/annulation.
        /// </summary>
        private void DefinirDateFinPeriode()
        {
            // Recomputes every end date from the next row's display start date, not the stored
            // one, so it follows unsaved edits. The last row always gets null. It is called after
            // deletion and after a confirmed cancel.
            if (CurrentItems != null && CurrentItems.Count > 0)
            {
                for (int i = 0; i < this.CurrentItems.Count; i++)
                {
                    UIParametrageDonneeDefinitionSaisieDateApplicationView uiParamDonneeSuivante = this.CurrentItems.ElementAtOrDefault(i + 1);
                    this.CurrentItems[i].DateFinApplication = uiParamDonneeSuivante != null ? uiParamDonneeSuivante.DateDebutApplicationPourAffichage.Value.AddDays(-1) : (DateTime?)null;
                    
                }
            }
        }

        /// <summary>
        /// Détache les abonnements aux descripteurs statiques à la fermeture de la fenêtre.
        /// </summary>
        internal void DetacherEvenements()
        {
            // Removes the static descriptor subscriptions added in the constructor and in
            // InitialiserApresChargement. Without this, the closed module's handlers keep firing
            // for other instances of the view.
            UIParametrageDonneeDefinitionSaisieDateApplicationView.DateDebutApplicationPourAffichageProperty.Changed -= DateDebutApplicationPourAffichageProperty_Changed;
            UIParametrageDonneeDefinitionSaisieDateApplicationView.UIParametrageDonneeDefinitionSaisieDateApplicationViewInstance.SetDefaultValues -= UIParametrageDonneeDefinitionSaisieDateApplicationViewInstance_SetDefaultValues;
            UIParametrageDonneeDefinitionSaisieDateApplicationView.UIParametrageDonneeDefinitionSaisieDateApplicationViewInstance.Initialized -= UIParametrageDonneeDefinitionSaisieDateApplicationViewInstance_Initialized;
            UIParametrageDonneeDefinitionSaisieDateApplicationView.DateDebutApplicationPourAffichageProperty.Changing -= DateDebutApplicationPourAffichageProperty_Changing;
            CurrentItemsProperty.DeleteRequestMessage -= CurrentItemsProperty_DeleteRequestMessage;
            CurrentItemsProperty.DeleteItems -= CurrentItemsProperty_DeleteItems;
        }

        #endregion
        #region Listeners

        /// <summary>
        /// Controle la commande Suppression du manager
        /// </summary>
        private void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
        {
            // Delete is disabled when no row is selected or the selected row is the first one, so
            // the opening period can never be removed.
            if (e.Command.Equals(UIModuleManager.DeleteCommand))
            {
                e.CanExecute = CurrentItems.CurrentItem != null && CurrentItems.CurrentPosition != 0;
            }
        }

        /// <summary>
        /// controle la commande annuler du PreviewCommandExecuted
        /// </summary>
        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            // Cancel asks for confirmation first. On Yes, the default cancel reverts the rows and
            // the end dates are rebuilt from the reverted start dates. CanExecute is set to false
            // whatever the answer.
            if (e.Command.Equals(UIModuleManager.CancelCommand))
            {
                if (DialogBox.ShowCancelingWarning() == System.Windows.MessageBoxResult.Yes)
                {
                    this.Manager.CancelExecutedDefault(this);
                    this.DefinirDateFinPeriode();
                }
                e.CanExecute = false;
            }
        }
        /// <summary>
        /// Lors de l'enregistrement, valider les modifications
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Forwards the pending changes to the caller's callback each time the manager reports
            // a save.
            Valider();
        }

        /// <summary>
        /// Après suppression, mettre à jour la date de fin période
        /// </summary>
        private void CurrentItemsProperty_DeleteItems(object sender, DeleteItemsEventArgs<UIParametrageDonneeDefinitionSaisieDateApplicationView> e)
        {
            // After a middle row is removed, the previous row now ends the day before the
            // following row's start. If the last row is removed, the new last row gets a null end.
            this.DefinirDateFinPeriode();
        }

        /// <summary>
        /// Avoir une liste de message personnalisés
        /// </summary>
        private void CurrentItemsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<UIParametrageDonneeDefinitionSaisieDateApplicationView> e)
        {
            // The custom confirmation text is used when at least one selected row already existed,
            // meaning it is neither added nor being added. Removing only new rows sets the message
            // to null.
            if (e.DeleteItems.Any(df => !df.IsAdded && !df.IsAdding))
            {
                e.Message = ApplicationResources.Instance.GetString("//ApplicationParametree.Commun.MessageDateApplication.SuppressionConfirmationDateApplication");
            }
            else
            {
                e.Message = null;
            }
        }

        /// <summary>
        /// Evènement de l'initialisation d'une instance
        /// <param name="sender">objet evement</param>
        /// <param name="e">parametre evenement</param>.
        /// </summary>
        private void UIParametrageDonneeDefinitionSaisieDateApplicationViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<UIParametrageDonneeDefinitionSaisieDateApplication, UIParametrageDonneeDefinitionSaisieDateApplicationView> e)
        {
            // Rows coming from a load are skipped because InitialiserApresChargement already sets
            // their display and end dates. Newly created rows get them here.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }
            this.Initialiser_UIParametrageDonneeDefinitionSaisieDateApplicationViewInstance(e.EntityView);
        }

        /// <summary>
        /// Evènement de la définition des valeurs par défaut d'une instance
        /// <param name="sender">objet evement</param>
        /// <param name="e">parametre evenement</param>.
        /// </summary>
        private void UIParametrageDonneeDefinitionSaisieDateApplicationViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<UIParametrageDonneeDefinitionSaisieDateApplication, UIParametrageDonneeDefinitionSaisieDateApplicationView> e)
        {
            // A new row inherits the data definition id, plan flag, data type, date type and
            // format of the first row. When the grid is empty, nothing is copied.
            var firstView = CurrentItems.FirstOrDefault();
            if (firstView != null)
            {
                e.NewEntity.DonneeSaisieParametrage = new DonneeSaisieParametrage
                {
                    EstPlanComptableAgricole = firstView.DonneeSaisieParametrage.EstPlanComptableAgricole,
                    DonneeDefinitionId = firstView.DonneeSaisieParametrage.DonneeDefinitionId
                };
                e.NewEntity.TypeDonnee = firstView.TypeDonnee;
                e.NewEntity.TypeDateApplication = firstView.TypeDateApplication;
                e.NewEntity.Format = firstView.Format;
            }
        }

        /// <summary>
        /// lors du changement de la date de debut d'application
        /// <param name="sender">objet evement</param>
        /// <param name="e">parametre evenement</param>.
        /// </summary>
        private void DateDebutApplicationPourAffichageProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<UIParametrageDonneeDefinitionSaisieDateApplication, UIParametrageDonneeDefinitionSaisieDateApplicationView, DateTime?> e)
        {
            // A null proposal is rejected as required. Otherwise the first row is not checked, the
            // last row must be strictly after the previous start, and a middle row must be
            // strictly between its neighbours, all compared on the date part only.
            if (e.ProposedValue.HasValue)
            {
                Int32 currentIndex = CurrentItems.IndexOf(e.EntityView);
                UIParametrageDonneeDefinitionSaisieDateApplicationView periodePrecedente = CurrentItems.ElementAtOrDefault(currentIndex - 1);

                if (currentIndex > 0 && periodePrecedente != null)
                {
                    if (currentIndex == CurrentItems.Count - 1)
                    {
                        // If the previous row starts on the 10th, a proposal of the 10th or
                        // earlier is rejected, and the 11th is accepted.
                        if (e.ProposedValue.Value.IsLessThanOrEqualTo(periodePrecedente.DateDebutApplicationPourAffichage, DateComparisonType.DateOnly))
                        {
                            e.BusinessResult.AddError(() => periodePrecedente.DateDebutApplicationPourAffichage,
                                                      BusinessErrorKindsApplicationParametree.DateApplicationDoitEtrePosterieure,
                                                      ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateApplicationDoitEtrePosterieure, periodePrecedente.DateDebutApplicationPourAffichage)
                                                      );
                        }
                    }
                    else
                    {
                        UIParametrageDonneeDefinitionSaisieDateApplicationView periodeSuivante = CurrentItems.ElementAtOrDefault(currentIndex + 1);
                        // If the previous row starts on the 10th and the next on the 20th, only
                        // dates from the 11th to the 19th pass.
                        if (periodePrecedente != null && (e.ProposedValue.Value.IsLessThanOrEqualTo(periodePrecedente.DateDebutApplicationPourAffichage, DateComparisonType.DateOnly)
                            || e.ProposedValue.Value.IsGreaterThanOrEqualTo(periodeSuivante.DateDebutApplicationPourAffichage, DateComparisonType.DateOnly)))
                        {
                            // The message depends on the previous row's display start. When it is
                            // null, as on the first row, only the upper bound is shown in the
                            // text.
                            if (periodePrecedente.DateDebutApplicationPourAffichage.HasValue)
                            {
                                e.BusinessResult.AddError(() => periodePrecedente.DateDebutApplicationPourAffichage,
                                                          BusinessErrorKindsApplicationParametree.DateApplicationDoitEtreComprisEntre,
                                                          ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateApplicationDoitEtreComprisEntre, periodePrecedente.DateDebutApplicationPourAffichage, periodeSuivante.DateDebutApplicationPourAffichage));
                            }
                            else
                            {
                                e.BusinessResult.AddError(() => periodePrecedente.DateDebutApplicationPourAffichage,
                                                          BusinessErrorKindsApplicationParametree.DateApplicationDoitEtreAnterieure,
                                                          ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateApplicationDoitEtreAnterieure, periodeSuivante.DateDebutApplicationPourAffichage));
                            }
                        }
                    }
                }
            }
            else
            {
                // Clearing the start date is refused for every row.
                e.BusinessResult.AddError(() => e.EntityView.DateDebutApplicationPourAffichage,
                                                          BusinessErrorKindsApplicationParametree.DateApplicationObligatoire,
                                                          BusinessErrorResApplicationParametree.DateApplication.DateApplicationObligatoire);
            }
        }

        /// <summary>
        /// Lors de la modification de la date début, modifier la date fin en conséquence
        /// <param name="sender">objet evement</param>
        /// <param name="e">parametre evenement</param>.
        /// </summary>
        private void DateDebutApplicationPourAffichageProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<UIParametrageDonneeDefinitionSaisieDateApplication, UIParametrageDonneeDefinitionSaisieDateApplicationView, DateTime?> e)
        {
            // Attention : lors de l'initialisation du module, cette méthode est appelée avec un valeur currentValue null. Cela signifie qu'il n'y a pas d'objets à traiter.
            if (e.CurrentValue.HasValue)
            {
                // The display value is copied into the stored start date, so saving and the later
                // sort use the edited date. CheckEditState is called on each object before it is
                // written to.
                e.EntityView.DonneeSaisieParametrage.CheckEditState();
                e.EntityView.DonneeSaisieParametrage.DateDebutApplication = e.CurrentValue.Value;
                
                // Only the previous row's end changes. This row's own end depends on the next row
                // and stays as it was.
                Int32 currentIndex = CurrentItems.IndexOf(e.EntityView);
                if (currentIndex > 0)
                {
                    // Affecter la date de fin au jour moins un
                    UIParametrageDonneeDefinitionSaisieDateApplicationView uiParametre = CurrentItems[currentIndex - 1];
                    uiParametre.CheckEditState();
                    // Example: a new start on the 15th makes the previous period end on the 14th.
                    uiParametre.DateFinApplication = e.CurrentValue.Value.AddDays(-1);
                }
            }

        }
        #endregion region
    }
}
