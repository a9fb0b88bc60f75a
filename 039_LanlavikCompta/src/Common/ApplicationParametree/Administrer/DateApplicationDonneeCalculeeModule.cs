/*
 * Edits, inside a dialog, the ordered list of application periods of one parameterised calculated
 * datum. Each row holds a start date, and each row's end date is derived from the row that follows
 * it. Initialiser loads the caller's rows and callbacks. InitialiserApresChargement then derives
 * every row's displayed start, end and edit right, and only after that hooks the Initialized and
 * Changing handlers. Changing checks a proposed start against the neighbouring rows, and Changed
 * writes the accepted start into the entity and moves the previous row's end. After a save, the
 * caller's modifications callback gets the added, modified and deleted entities, and the Valider
 * command also hands back a start date and closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Rights;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module de dates d'application des données calculées paramétrées à saisir
    /// </summary>
    public class DateApplicationDonneeCalculeeModule : UIListModule<UIParametrageDonneeDefinitionCalculeeDateApplication, UIParametrageDonneeDefinitionCalculeeDateApplicationView>
    {
        #region Gestionnaires d'événements

        /// <summary>
        /// Runs the default save and stops there if it fails, leaving the dialog open. If a
        /// selection callback was supplied, it sends back the start date of the current row, or of
        /// the last row when nothing is current; in that case the list must hold at least one row,
        /// since Last throws on an empty sequence.
        /// </summary>
        public static readonly ViewCommandProperty<DateApplicationDonneeCalculeeModule> ValiderCommandProperty = new ViewCommandProperty<DateApplicationDonneeCalculeeModule>("ValiderCommand", delegate(object sender, ViewCommandExecutedEventArgs<DateApplicationDonneeCalculeeModule> e)
        {
            if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                if (e.EntityView._validerSelection != null)
                {
                    UIParametrageDonneeDefinitionCalculeeDateApplication entityDateApplication = null;

                    if (e.EntityView.CurrentItems.CurrentItem != null)
                    {
                        entityDateApplication = e.EntityView.CurrentItems.CurrentItem.Entity;
                    }
                    else
                    {
                        entityDateApplication = e.EntityView.CurrentItems.Last().Entity;
                    }

                    // The value sent back is the stored start date on the entity, not the display
                    // copy; for the first row they differ, because the display start is set to
                    // null.
                    e.EntityView._validerSelection(entityDateApplication.DonneeCalculeeParametrage.DateDebutApplication);
                }
                // The dialog result is set to OK only on the successful-save path, after the
                // callback has run.
                UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.OK;
            }
        });

        public ViewCommand ValiderCommand
        {
            get { return GetValue<ViewCommand>(ValiderCommandProperty); }
        }

        /// <summary>
        /// Closes the dialog with Cancel without saving and without calling either callback.
        /// </summary>
        public static readonly ViewCommandProperty<DateApplicationDonneeCalculeeModule> AnnulerCommandProperty = new ViewCommandProperty<DateApplicationDonneeCalculeeModule>("AnnulerCommand", delegate(object sender, ViewCommandExecutedEventArgs<DateApplicationDonneeCalculeeModule> e)
        {
            UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.Cancel;
        });

        public ViewCommand AnnulerCommand
        {
            get { return GetValue<ViewCommand>(AnnulerCommandProperty); }
        }

        /// <summary>
        /// Holds the localised resource text of the date type, not the enum value itself;
        /// Initialiser fills it.
        /// </summary>
        public static readonly ViewValueProperty<DateApplicationDonneeCalculeeModule, string> TypeDateApplicationProperty = new ViewValueProperty<DateApplicationDonneeCalculeeModule, string>("TypeDateApplication");

        public string TypeDateApplication
        {
            get { return GetValue<String>(TypeDateApplicationProperty); }
            set { SetValue<String>(TypeDateApplicationProperty, value); }
        }

        public static readonly ViewCommandProperty<DateApplicationDonneeCalculeeModule> AideEcranCommandProperty =
            new ViewCommandProperty<DateApplicationDonneeCalculeeModule>("AideEcranCommand",
                                                                    delegate (object sender, ViewCommandExecutedEventArgs<DateApplicationDonneeCalculeeModule> e)
                                                                    {
                                                                        // Opens the screen help for this fixed resource key.
                                                                        FenetreAideHelper.AfficherAide("ApplicationParametree.Administrer.DateApplicationParametrageDonneeForm.AideEcran");
                                                                    });

        public ViewCommand AideEcranCommand
        {
            get { return GetValue<ViewCommand>(AideEcranCommandProperty); }
        }
        #endregion

        #region Propriétés et Membres privés de la vue

        /// <summary>
        /// When true, Initialiser accepts null parameters and builds empty ones instead of
        /// throwing; it must be set before Initialiser is called.
        /// </summary>
        public bool TestUiFormProxy
        {
            get { return _testUiFormProxy; }
            set { _testUiFormProxy = value; }
        }

        /// <summary>
        /// Bolléen permettant de savoir si le test est en cours
        /// </summary>
        private bool _testUiFormProxy = false;

        /// <summary>
        /// Fonction de validation des modifications
        /// </summary>
        private Action<IList<UIParametrageDonneeDefinitionCalculeeDateApplication>, IList<UIParametrageDonneeDefinitionCalculeeDateApplication>, IList<UIParametrageDonneeDefinitionCalculeeDateApplication>> _validerModifications;

        /// <summary>
        /// Fonction de validation de la sélection
        /// </summary>
        private Action<DateTime?> _validerSelection;

        #endregion

        /// <summary>
        /// The ascending sort on the stored start date makes row index order match chronological
        /// order, and every neighbour lookup below (index - 1, index + 1) relies on that.
        /// </summary>
        public DateApplicationDonneeCalculeeModule()
            : base()
        {
            // Ajout du tri par date de début ascendante par défaut
            CurrentItems.SortDescriptions.Add(new SortDescription("DonneeCalculeeParametrage.DateDebutApplication", ListSortDirection.Ascending));

            // Changed is attached here, but Changing and Initialized only after load, so the
            // display dates written during InitialiserApresChargement are not validated. They
            // still reach this handler, which ignores the null written to the first row.
            UIParametrageDonneeDefinitionCalculeeDateApplicationView.DateDebutApplicationPourAffichageProperty.Changed += DateDebutApplicationPourAffichageProperty_Changed;

            // The descriptors are static members of the view type, so these handlers stay attached
            // until DetacherEvenements removes them.
            UIParametrageDonneeDefinitionCalculeeDateApplicationView.UIParametrageDonneeDefinitionCalculeeDateApplicationViewInstance.SetDefaultValues += 
                UIParametrageDonneeDefinitionCalculeeDateApplicationViewInstance_SetDefaultValues;

            CurrentItemsProperty.DeleteRequestMessage += CurrentItemsProperty_DeleteRequestMessage;
            CurrentItemsProperty.DeleteItems += CurrentItemsProperty_DeleteItems;
            // These manager hooks restrict Delete, replace Cancel with a confirmed cancel, and
            // forward saves to Valider.
            Manager.PreviewCommandCanExecute += Manager_PreviewCommandCanExecute;
            Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
            Manager.SaveExecuted += Manager_SaveExecuted;
        }

        /// <summary>
        /// Must run before InitialiserApresChargement, because that method works on the rows loaded
        /// here.
        /// </summary>
        public void Initialiser(FenetreDateApplicationParams<UIParametrageDonneeDefinitionCalculeeDateApplication> parametres)
        {
            if (parametres == null)
            {
                // Null parameters are tolerated only in test mode; they become an empty list with
                // no callbacks, so Valider then does nothing.
                if (TestUiFormProxy)
                {
                    parametres = new FenetreDateApplicationParams<UIParametrageDonneeDefinitionCalculeeDateApplication>();
                    parametres.ListeDonneeDateApplication = new List<UIParametrageDonneeDefinitionCalculeeDateApplication>();
                }
                else
                {
                    throw new ArgumentNullException("parametres", "Le paramètre d'initialisation de la fenêtre des dates d'application est obligatoire");
                }
            }

            _validerModifications = parametres.MethodeRetour;
            _validerSelection = parametres.MethodeSelectionDateApplication;
            TypeDateApplication = EnumHelper.GetResourceString<EnumTypeDateApplication>(parametres.TypeDateApplication);

            // The loaded entities appear in CurrentItems in the sort order set by the constructor.
            CurrentEntities.LoadFrom(parametres.ListeDonneeDateApplication);
        }

        public void InitialiserApresChargement()
        {
            // Each loaded row gets its displayed start, its end date and its edit right.
            CurrentItems.ForEach(Initialiser_UIParametrageDonneeDefinitionCalculeeDateApplicationViewInstance);
            // The manager's default cancel runs right after those derived values are written, the
            // same call the confirmed Cancel path makes.
            Manager.CancelExecutedDefault(this);
            UIParametrageDonneeDefinitionCalculeeDateApplicationView.UIParametrageDonneeDefinitionCalculeeDateApplicationViewInstance.Initialized += UIParametrageDonneeDefinitionCalculeeDateApplicationViewInstance_Initialized;
            UIParametrageDonneeDefinitionCalculeeDateApplicationView.DateDebutApplicationPourAffichageProperty.Changing += DateDebutApplicationPourAffichageProperty_Changing;
            // Selects the first row, which the Delete rule keeps from being removed.
            CurrentItems.MoveCurrentToFirst();

        }

        /// <summary>
        /// Passes the three change lists to the caller's callback; with no callback (for example in
        /// test mode) it does nothing.
        /// </summary>
        public void Valider()
        {
            if (_validerModifications != null)
            {
                _validerModifications(AddedEntities, ModifiedEntities, DeletedEntities);
            }
        }

        /// <summary>
        /// Détache les abonnements aux descripteurs statiques à la fermeture de la fenêtre.
        /// </summary>
        internal void DetacherEvenements()
        {
            // Removes the subscriptions made on the static descriptors and on the list property;
            // the Manager subscriptions are not removed here.
            UIParametrageDonneeDefinitionCalculeeDateApplicationView.DateDebutApplicationPourAffichageProperty.Changed -= DateDebutApplicationPourAffichageProperty_Changed;
            UIParametrageDonneeDefinitionCalculeeDateApplicationView.UIParametrageDonneeDefinitionCalculeeDateApplicationViewInstance.SetDefaultValues -= UIParametrageDonneeDefinitionCalculeeDateApplicationViewInstance_SetDefaultValues;
            UIParametrageDonneeDefinitionCalculeeDateApplicationView.UIParametrageDonneeDefinitionCalculeeDateApplicationViewInstance.Initialized -= UIParametrageDonneeDefinitionCalculeeDateApplicationViewInstance_Initialized;
            UIParametrageDonneeDefinitionCalculeeDateApplicationView.DateDebutApplicationPourAffichageProperty.Changing -= DateDebutApplicationPourAffichageProperty_Changing;
            CurrentItemsProperty.DeleteRequestMessage -= CurrentItemsProperty_DeleteRequestMessage;
            CurrentItemsProperty.DeleteItems -= CurrentItemsProperty_DeleteItems;
        }

        #region Méthodes privées

        /// <summary>
        /// Définit les dates de fin automatiquement
        /// </summary>
        private void DefinirDateFinPeriode()
        {
            // Rebuilds every end date from the displayed start of the row that follows it, and
            // leaves the last row without an end date.
            if (CurrentItems != null && CurrentItems.Count > 0)
            {
                for (int index = 0; index < CurrentItems.Count; index++)
                {
                    UIParametrageDonneeDefinitionCalculeeDateApplicationView moduleClient = CurrentItems[index];
                    UIParametrageDonneeDefinitionCalculeeDateApplicationView moduleClientSuivant = CurrentItems.ElementAtOrDefault(index + 1);
                    // If the next row's displayed start is the 15th, this row ends on the 14th.
                    // The next row must have a displayed start, because Value is read without a
                    // check.
                    moduleClient.DateFinApplication = moduleClientSuivant != null ? moduleClientSuivant.DateDebutApplicationPourAffichage.Value.AddDays(-1) : (DateTime?)null;
                }
            }
        }

        /// <summary>
        /// Derives one row's display fields from its position. The first row shows no start and is
        /// read-only; every other row shows its stored start and can be updated.
        /// </summary>
        private void Initialiser_UIParametrageDonneeDefinitionCalculeeDateApplicationViewInstance(UIParametrageDonneeDefinitionCalculeeDateApplicationView view)
        {
            int index = CurrentItems.IndexOf(view);
            // The end date is cleared first so that the last row, which has no successor, ends up
            // open-ended.
            view.DateFinApplication = null;
            if (index == 0)
            {
                view.DateDebutApplicationPourAffichage = null;
                view.DroitModificationDateApplication = RightType.ReadOnly;
            }
            else
            {
                view.DateDebutApplicationPourAffichage = view.DonneeCalculeeParametrage.DateDebutApplication;
                view.DroitModificationDateApplication = RightType.Update;
            }
            if (index < CurrentItems.Count - 1)
            {
                // Reads the successor's stored start, not its display copy. For example, if row 1
                // stores the 10th, row 0 ends on the 9th.
                view.DateFinApplication = CurrentItems[index + 1].DonneeCalculeeParametrage.DateDebutApplication.Value.AddDays(-1);
            }
        }
        #endregion

        #region Gestionnaires d'événements du module

        /// <summary>
        /// Surcharge de l'opération de suppression d'une ligne
        /// </summary>
        private void CurrentItemsProperty_DeleteItems(object sender, DeleteItemsEventArgs<UIParametrageDonneeDefinitionCalculeeDateApplicationView> e)
        {
            // After rows are removed, the end dates are recomputed so the period before a removed
            // row now runs up to the day before the row that follows it.
            DefinirDateFinPeriode();
        }
        /// <summary>
        /// Evenement surchargé pour modification du message
        /// </summary>
        private void CurrentItemsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<UIParametrageDonneeDefinitionCalculeeDateApplicationView> e)
        {
            // The custom confirmation text is used only when at least one selected row already
            // existed, meaning it is neither added nor being added; otherwise the message is
            // cleared.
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
        /// Gère l'initialisation du nouvel élément ajouté à la liste de date d'application
        /// </summary>
        private void UIParametrageDonneeDefinitionCalculeeDateApplicationViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<UIParametrageDonneeDefinitionCalculeeDateApplication,UIParametrageDonneeDefinitionCalculeeDateApplicationView> e)
        {
            // Rows created by loading are skipped, because InitialiserApresChargement already
            // handles them; only rows added afterwards are initialised here.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }
            Initialiser_UIParametrageDonneeDefinitionCalculeeDateApplicationViewInstance(e.EntityView);
        }
        private void UIParametrageDonneeDefinitionCalculeeDateApplicationViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<UIParametrageDonneeDefinitionCalculeeDateApplication, UIParametrageDonneeDefinitionCalculeeDateApplicationView> e)
        {
            // A new row copies, from the first row, the datum identifier, the agricultural chart
            // flag, the type, the date type and the format, so it describes the same datum. When
            // the list is empty, nothing is copied.
            UIParametrageDonneeDefinitionCalculeeDateApplicationView view = CurrentItems.FirstOrDefault();
            if (view != null)
            {
                e.NewEntity.DonneeCalculeeParametrage = new DonneeCalculeeParametrage { EstPlanComptableAgricole = view.DonneeCalculeeParametrage.EstPlanComptableAgricole, DonneeDefinitionId = view.DonneeCalculeeParametrage.DonneeDefinitionId };
                e.NewEntity.TypeDonnee = view.TypeDonnee;
                e.NewEntity.TypeDateApplication = view.TypeDateApplication;
                e.NewEntity.Format = view.Format;
            }
        }

        /// <summary>
        /// Evénement déclenché avant chaque changement de la propriété d'affichage des dates
        /// </summary>
        private void DateDebutApplicationPourAffichageProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<UIParametrageDonneeDefinitionCalculeeDateApplication, UIParametrageDonneeDefinitionCalculeeDateApplicationView, DateTime?> e)
        {
            // An empty start is always rejected. The first row (index 0) is not checked, since it
            // is read-only. The last row must start strictly after the previous start. Any middle
            // row must start strictly between its neighbours: with neighbours on the 10th and
            // 20th, the 10th and 20th are refused and the 11th to 19th are accepted.
            if (e.ProposedValue != null)
            {
                int index = CurrentItems.IndexOf(e.EntityView);
                UIParametrageDonneeDefinitionCalculeeDateApplicationView periodePrecedente = CurrentItems.ElementAtOrDefault(index - 1);
                if (index > 0 && periodePrecedente != null)
                {
                    // The last row has no successor, so only the lower bound applies.
                    if (index == CurrentItems.Count - 1)
                    {
                        //  La nouvelle date d'application doit être postérieure à la date de début de la pérode précédente
                        if (e.ProposedValue.Value.IsLessThanOrEqualTo(periodePrecedente.DateDebutApplicationPourAffichage))
                            e.BusinessResult.AddError<DateTime?>(() => periodePrecedente.DateDebutApplicationPourAffichage,
                                                      BusinessErrorKindsApplicationParametree.DateApplicationDoitEtrePosterieure,
                                                      ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateApplicationDoitEtrePosterieure,
                                                                                              periodePrecedente.DateDebutApplicationPourAffichage.Value.ToShortDateString()));
                    }
                    else
                    {
                        // For a middle row, index + 1 always exists, so periodeProchaine is set.
                        UIParametrageDonneeDefinitionCalculeeDateApplicationView periodeProchaine = CurrentItems.ElementAtOrDefault(index + 1);
                        //  La nouvelle date d'application doit être compris entre la précédente et l'actuelle.
                        if (periodePrecedente != null && (e.ProposedValue.Value.IsLessThanOrEqualTo(periodePrecedente.DateDebutApplicationPourAffichage) ||
                                                          e.ProposedValue.Value.IsGreaterThanOrEqualTo(periodeProchaine.DateDebutApplicationPourAffichage)))
                        {
                            // A previous row with no displayed start is the first row, so the
                            // error names only the upper bound.
                            if (periodePrecedente.DateDebutApplicationPourAffichage.HasValue)
                            {
                                e.BusinessResult.AddError<DateTime?>(() => periodePrecedente.DateDebutApplicationPourAffichage,
                                                          BusinessErrorKindsApplicationParametree.DateApplicationDoitEtreComprisEntre,
                                                          ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateApplicationDoitEtreComprisEntre,
                                                                                                  periodePrecedente.DateDebutApplicationPourAffichage.Value.ToShortDateString(),
                                                                                                  periodeProchaine.DateDebutApplicationPourAffichage.Value.ToShortDateString()));
                            }
                            else
                            {
                                e.BusinessResult.AddError<DateTime?>(() => periodePrecedente.DateDebutApplicationPourAffichage,
                                                          BusinessErrorKindsApplicationParametree.DateApplicationDoitEtreAnterieure,
                                                          ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateApplicationDoitEtreAnterieure,
                                                                                                  periodeProchaine.DateDebutApplicationPourAffichage.Value.ToShortDateString()));
                            }
                        }
                    }
                }
            }
            else
            {
                //  La date d'application ne peut pas être vide
                e.BusinessResult.AddError<DateTime?>(() => e.EntityView.DateDebutApplicationPourAffichage,
                                          BusinessErrorKindsApplicationParametree.DateApplicationObligatoire,
                                          BusinessErrorResApplicationParametree.DateApplication.DateApplicationObligatoire);
            }
        }

        /// <summary>
        /// Forwards the changes to the caller after every save executed through the manager.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            Valider();
        }

        /// <summary>
        /// Intercepts Cancel and asks for confirmation; on Yes, it runs the default cancel and
        /// recomputes the end dates from the restored starts.
        /// </summary>
        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            if (e.Command.Equals(UIModuleManager.CancelCommand))
            {
                if (DialogBox.ShowCancelingWarning() == System.Windows.MessageBoxResult.Yes)
                {
                    Manager.CancelExecutedDefault(this);
                    DefinirDateFinPeriode();
                }
                // Set in both branches, so the confirmation here stands in for the command's own
                // processing.
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Evénement déclenché après chaque changement de la propriété d'affichage des dates
        /// </summary>
        private void DateDebutApplicationPourAffichageProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<UIParametrageDonneeDefinitionCalculeeDateApplication, UIParametrageDonneeDefinitionCalculeeDateApplicationView, DateTime?> e)
        {
            // A null start has already been rejected by Changing, and the first row's null display
            // start is ignored, which leaves its stored start untouched.
            if (e.CurrentValue != null)
            {
                // CheckEditState is called on each view before any of its values are written.
                e.EntityView.DonneeCalculeeParametrage.CheckEditState();
                // Copies the accepted display start into the stored start, which later drives
                // sorting and the row initialisation.
                e.EntityView.DonneeCalculeeParametrage.DateDebutApplication = e.CurrentValue.Value;

                int index = CurrentItems.IndexOf(e.EntityView);
                if (index > 0)
                {
                    UIParametrageDonneeDefinitionCalculeeDateApplicationView precedente = CurrentItems[index - 1];
                    precedente.CheckEditState();
                    // Only the previous row's end moves: setting row 2 to the 15th makes row 1 end
                    // on the 14th. This row's own end depends on its successor and is unchanged.
                    precedente.DateFinApplication = e.CurrentValue.Value.AddDays(-1);
                }
            }
        }

        /// <summary>
        /// Delete is allowed only when a row is current and that row is not at position 0, so the
        /// first period is always kept.
        /// </summary>
        private void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
        {
            if (e.Command.Equals(UIModuleManager.DeleteCommand))
            {
                e.CanExecute = CurrentItems.CurrentItem != null && CurrentItems.CurrentPosition != 0;
            }
        }
        #endregion
    }
}
