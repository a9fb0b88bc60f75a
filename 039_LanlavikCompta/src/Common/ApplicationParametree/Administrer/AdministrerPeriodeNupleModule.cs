using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using System.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Dialog module listing the dated periods of one set of values; each period's end date is the
    /// day before the next period's start, and the last period stays open-ended.
    /// </summary>
    public class AdministrerPeriodeNupleModule : UIListModule<UIInstanceNuplePeriode, UIInstanceNuplePeriodeView>
    {
        /// <summary>
        /// Identifie le bouton Valider
        /// </summary>
        public static readonly ViewCommandProperty<AdministrerPeriodeNupleModule> ValiderCommandProperty = new ViewCommandProperty<AdministrerPeriodeNupleModule>("ValiderCommand", ValiderCommandProperty_Execute);
        /// <summary>
        /// Identifie le bouton annuler
        /// </summary>
        public static readonly ViewCommandProperty<AdministrerPeriodeNupleModule> AnnulerCommandProperty = new ViewCommandProperty<AdministrerPeriodeNupleModule>("AnnulerCommand", AnnulerCommandProperty_Execute);
        /// <summary>
        /// Identifie le bouton Aide écran
        /// </summary>
        public static readonly ViewCommandProperty<AdministrerPeriodeNupleModule> AideEcranCommandProperty = new ViewCommandProperty<AdministrerPeriodeNupleModule>("AideEcranCommand", AideEcranCommandProperty_Execute);
        #region ValiderCommand

        /// <summary>
        /// Récupère la commande affectée au bouton Valider
        /// </summary>
        public ViewCommand ValiderCommand { get { return GetValue(ValiderCommandProperty); } }

        /// <summary>
        /// Valide les périodes avec application. Applique les modifications
        /// </summary>
        /// <param name="sender">La source de la commande</param>
        /// <param name="e">Les paramètres de la commande</param>
        private static void ValiderCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerPeriodeNupleModule> e)
        {
            // The callback and the closing of the dialog only run when the default save succeeds;
            // a failed save leaves the dialog open.
            if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                if (e.EntityView._validerSelection != null)
                {
                    // The selected period is reported back, or the last one when none is selected;
                    // with an empty list Last() throws.
                    UIInstanceNuplePeriode sdd = null;
                    if (e.EntityView.CurrentItems.CurrentItem != null)
                        sdd = e.EntityView.CurrentItems.CurrentItem.Entity;

                    else
                    {
                        sdd = e.EntityView.CurrentItems.Last().Entity;
                    }
                    // sdd is never null at this point because CurrentItem.Entity or Last().Entity
                    // has been assigned.
                    e.EntityView._validerSelection(sdd.DateDebutApplication);
                }
                UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.OK;
            }
        }
        #endregion ValiderCommand

        #region AnnulerCommand

        /// <summary>
        /// Récupère la commande affectée au bouton Annuler
        /// </summary>
        public ViewCommand AnnulerCommand { get { return GetValue(AnnulerCommandProperty); } }

        /// <summary>
        /// Annule les changements
        /// </summary>
        /// <param name="sender">La source de la commande</param>
        /// <param name="e">Les paramètres de la commande</param>
        private static void AnnulerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerPeriodeNupleModule> e)
        {
            UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.Cancel;
        }
        #endregion AnnulerCommand

        #region AideEcranCommand
        /// <summary>
        /// Récupère la commande affectée au bouton "?", aide à l'écran
        /// </summary>
        public ViewCommand AideEcranCommand { get { return GetValue(AideEcranCommandProperty); } }

        /// <summary>
        /// Affiche l'aide de l'écran
        /// </summary>
        /// <param name="sender">La source de la commande</param>
        /// <param name="e">Les paramètres de la commande</param>
        private static void AideEcranCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerPeriodeNupleModule> e)
        {
            FenetreAideHelper.AfficherAide("ApplicationParametree.Administrer.AdministrerPeriodeNupleForm.AideEcran");
        }

        #endregion AideEcranCommand

        /// <summary>
        /// When set, Initialiser accepts a null parameter and loads an empty list instead of
        /// throwing.
        /// </summary>
        private bool _testUiFormProxy;
        public bool TestUiFormProxy
        {
            get { return _testUiFormProxy; }
            set { _testUiFormProxy = value; }
        }
        /// <summary>
        /// Définit si la fenêtre est en mode consultation : les périodes ne s'ajoutent ni ne se suppriment.
        /// </summary>
        public bool EstModeConsultation { get; set; }
        Action<IList<UIInstanceNuplePeriode>, IList<UIInstanceNuplePeriode>, IList<UIInstanceNuplePeriode>> _validerModifications;
        Action<DateTime?> _validerSelection;
        /// <summary>
        /// Initialisation de la fenêtre contextuelle d'Administration des périodes avec applications
        /// </summary>
        /// <param name="param">Paramètre de la fenêtre contextuelle d'Administration des périodes avec applications</param>
        public void Initialiser(ParamAdministrerPeriodeNupleForm param)
        {
            if (param == null)
            {
                if (TestUiFormProxy)
                {
                    param = new ParamAdministrerPeriodeNupleForm();
                    param.ListeInstanceNuplePeriode = new List<UIInstanceNuplePeriode>();
                }
                else
                {
                    throw new ArgumentNullException("param", "Le paramètre d'initialisation de la fenêtre des dates d'application est obligatoire");
                }
            }

            // Both callbacks may be null; Valider and the Valider command then skip them.
            _validerModifications = param.MethodeRetour;
            _validerSelection = param.MethodeSelectionDateApplication;
            EstModeConsultation = param.EstModeConsultation;
            CurrentEntities.LoadFrom(param.ListeInstanceNuplePeriode);
        }

        /// <summary>
        /// Constructeur du Module fonctionnel d'Administration des périodes avec applications.
        /// Souscris aux événements désirés.
        /// </summary>
        public AdministrerPeriodeNupleModule()
        {
            // These handlers are attached to static view properties, so they must be in place
            // before Initialiser loads the entities.
            UIInstanceNuplePeriodeView.UIInstanceNuplePeriodeViewInstance.Initialized += UIInstanceNuplePeriodeViewInstance_Initialized;
            UIInstanceNuplePeriodeView.UIInstanceNuplePeriodeViewInstance.SetDefaultValues += UIInstanceNuplePeriodeViewInstance_SetDefaultValues;
            UIInstanceNuplePeriodeView.DateDebutApplicationPourAffichageProperty.Changing += DateDebutApplicationPourAffichageProperty_Changing;
            UIInstanceNuplePeriodeView.DateDebutApplicationPourAffichageProperty.Changed += DateDebutApplicationPourAffichageProperty_Changed;

            CurrentItemsProperty.DeleteRequestMessage += CurrentItemsProperty_DeleteRequestMessage;
            CurrentItemsProperty.DeleteItems += CurrentItemsProperty_DeleteItems;

            Manager.PreviewCommandCanExecute += Manager_PreviewCommandCanExecute;
            Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
            Manager.SaveExecuted += Manager_SaveExecuted;
        }

        /// <summary>
        /// À la création de la nouvelle instance, si ce n'est pas le premier élément,
        /// on balaye toutes les valeurs de nuple de la période précédente
        /// pour en rattacher une copie au nouvel élément
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UIInstanceNuplePeriodeViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<UIInstanceNuplePeriode, UIInstanceNuplePeriodeView> e)
        {
            // Each new period gets its own identifier so that the copied values below can point to
            // it.
            e.NewEntity.InstanceNupleId = Guid.NewGuid();
            e.NewEntity.EstLivree = false;
            // Si ce n'est pas le premier élément, on copie les valeurs de l'élément précédent
            // afin de ne pas avoir à les resaisir.
            int index = CurrentItems.IndexOf(e.EntityView);
            // The first period has no predecessor, so it starts with no copied values.
            if (index > 0)
            {
                UIInstanceNuplePeriode instancePeriodeCourante = CurrentItems[index - 1].UpdatingEntity;

                if (instancePeriodeCourante.ListeUIInstanceNupleValeur != null)
                {
                    // The value objects and their cells are copied; the copies get new identifiers
                    // and belong to the new period, so the previous period's entries are unchanged.
                    e.NewEntity.ListeUIInstanceNupleValeur = new List<UIInstanceNupleValeur>();
                    foreach (var instanceNupleValeurCourant in instancePeriodeCourante.ListeUIInstanceNupleValeur)
                    {
                        e.NewEntity.ListeUIInstanceNupleValeur.Add(new UIInstanceNupleValeur
                        {
                            ListeString = instanceNupleValeurCourant.ListeString.Select(v => new UINupleString { ValeurId = v.ValeurId, Chaine = v.Chaine }).ToList(),
                            ListeBool = instanceNupleValeurCourant.ListeBool.Select(v => new UINupleBool { ValeurId = v.ValeurId, Booleen = v.Booleen }).ToList(),
                            ListeNum = instanceNupleValeurCourant.ListeNum.Select(v => new UINupleDoubleNullable { ValeurId = v.ValeurId, Numeric = v.Numeric }).ToList(),
                            ListeDate = instanceNupleValeurCourant.ListeDate.Select(v => new UINupleDateTimeNullable { ValeurId = v.ValeurId, Date = v.Date }).ToList(),
                            OrdreLigne = instanceNupleValeurCourant.OrdreLigne,
                            EstLigneVisible = instanceNupleValeurCourant.EstLigneVisible,
                            LigneId = instanceNupleValeurCourant.LigneId,
                            EstLigneLivree = instanceNupleValeurCourant.EstLigneLivree,
                            LigneInstanceNupleId = Guid.NewGuid(),
                            OrdreValeurNupleId = Guid.NewGuid(),
                            InstanceNupleId = e.NewEntity.InstanceNupleId
                        });
                    }
                }

            }


        }

        /// <summary>
        /// Définit le message de confirmation de suppression
        /// </summary>
        private void CurrentItemsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<UIInstanceNuplePeriodeView> e)
        {
            // A confirmation is asked for only when a period that already existed is deleted;
            // removing periods added in this session needs no message.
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
        /// Met à jour la date de fin de période lors de la suppresssion d'une période
        /// </summary>
        private void CurrentItemsProperty_DeleteItems(object sender, DeleteItemsEventArgs<UIInstanceNuplePeriodeView> e)
        {
            // Deleting a period leaves a gap, so every end date is computed again from the start
            // date of the following period.
            DefinirDateFinPeriode();
        }
        /// <summary>
        /// Valide les modifications apportées au niveau local en renvoyant au module parent les modifications
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            Valider();
        }

        public void Valider()
        {

            if (_validerModifications != null)
            {
                // Parent screen receives the added, modified and deleted entities as three
                // separate lists.
                _validerModifications(AddedEntities, ModifiedEntities, DeletedEntities);
            }

        }



        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            if (e.Command.Equals(UIModuleManager.CancelCommand))
            {
                // Cancel is fully handled here: on Yes the changes are undone and the end dates
                // rebuilt, and in both cases the default cancel is blocked.
                if (DialogBox.ShowCancelingWarning() == MessageBoxResult.Yes)
                {
                    Manager.CancelExecutedDefault(this);

                    //On redéfinit les dates de fin pour les périodes
                    DefinirDateFinPeriode();
                }
                e.CanExecute = false;
            }
        }
        /// <summary>
        /// Déterminer la méthode d'affichage des commandes de fonctionnement (Ajouter, modifier, supprimer)
        /// </summary>
        private void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
        {
            if (EstModeConsultation && e.Command.Equals(UIModuleManager.AppendCommand))
            {
                e.CanExecute = false;
            }
            else if (e.Command.Equals(UIModuleManager.DeleteCommand))
            {
                // The first period (position 0) and delivered periods cannot be deleted; EstLivree
                // is assumed to have a value.
                e.CanExecute = !EstModeConsultation && CurrentItems.CurrentItem != null && CurrentItems.CurrentPosition != 0 && !CurrentItems.CurrentItem.EstLivree.Value;
            }
        }
        #region Date début application

        /// <summary>        
        /// Contrôle lorsqu'on veut remplacer la valeur de la date début application
        /// </summary>        
        private void DateDebutApplicationPourAffichageProperty_Changing(
            object sender, UpdatablePropertyChangingEventArgs<UIInstanceNuplePeriode, UIInstanceNuplePeriodeView, DateTime?> e)
        {
            if (e.ProposedValue.HasValue)
            {
                int index = CurrentItems.IndexOf(e.EntityView);
                UIInstanceNuplePeriodeView periodePrecedente = CurrentItems.ElementAtOrDefault(index - 1);
                if (index > 0 && periodePrecedente != null)
                {
                    // The last period only needs to start after its predecessor, because it has no
                    // successor.
                    if (index == CurrentItems.Count - 1)
                    {
                        // Comparison is by day, month and year, so a start date equal to the
                        // previous start is rejected. For example, a previous start of 1 March
                        // rejects 1 March and accepts 2 March.
                        if (e.ProposedValue.Value.Date.IsLessThanOrEqualTo(periodePrecedente.DateDebutApplicationPourAffichage, DateComparisonType.DateOnly))
                        {
                            e.BusinessResult.AddError(() => periodePrecedente.DateDebutApplicationPourAffichage, BusinessErrorKindsApplicationParametree.DateApplicationDoitEtrePosterieure,
                                                      ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateApplicationDoitEtrePosterieure,
                                                                                              periodePrecedente.DateDebutApplicationPourAffichage));
                        }
                    }
                    else
                    {
                        UIInstanceNuplePeriodeView periodeSuivante = CurrentItems.ElementAtOrDefault(index + 1);
                        if (periodePrecedente != null)
                        {

                            // A middle period's start must lie strictly between its neighbours'
                            // start dates.
                            if (e.ProposedValue.Value.Date.IsLessThanOrEqualTo(periodePrecedente.DateDebutApplicationPourAffichage, DateComparisonType.DateOnly)
                                || e.ProposedValue.Value.Date.IsGreaterThanOrEqualTo(periodeSuivante.DateDebutApplicationPourAffichage, DateComparisonType.DateOnly))
                            {
                                // When the previous start is empty, only the upper bound can be
                                // stated, so the message names only the next start date.
                                if (periodePrecedente.DateDebutApplicationPourAffichage != null)
                                    e.BusinessResult.AddError(() => periodePrecedente.DateDebutApplicationPourAffichage, BusinessErrorKindsApplicationParametree.DateApplicationDoitEtreComprisEntre,
                                        ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateApplicationDoitEtreComprisEntre, periodePrecedente.DateDebutApplicationPourAffichage, periodeSuivante.DateDebutApplicationPourAffichage));

                                else
                                    e.BusinessResult.AddError(() => periodePrecedente.DateDebutApplicationPourAffichage, BusinessErrorKindsApplicationParametree.DateApplicationDoitEtreAnterieure,
                                        ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateApplicationDoitEtreAnterieure, periodeSuivante.DateDebutApplicationPourAffichage));
                            }

                        }
                    }
                }
            }
            else
            {
                // An empty start date is always refused, whatever the position of the period.
                e.BusinessResult.AddError(() => e.EntityView.DateDebutApplicationPourAffichage, BusinessErrorKindsApplicationParametree.DateApplicationObligatoire,
                                          BusinessErrorResApplicationParametree.DateApplication.DateApplicationObligatoire);
            }
        }


        /// <summary>        
        /// Contrôle apres avoir remplacer la valeur de la date début application
        /// </summary>        
        private void DateDebutApplicationPourAffichageProperty_Changed(
            object sender, UpdatablePropertyChangedEventArgs<UIInstanceNuplePeriode, UIInstanceNuplePeriodeView, DateTime?> e)
        {
            if (e.CurrentValue.HasValue)
            {
                // The start date is copied into the entity, and the previous period's end moves to
                // the day before. For example, a start of 10 April gives the previous period an
                // end of 9 April.
                e.EntityView.CheckEditState();
                e.EntityView.DateDebutApplication = e.CurrentValue.Value;
                int index = CurrentItems.IndexOf(e.EntityView);
                if (index > 0)
                {
                    UIInstanceNuplePeriodeView periodeCourante = CurrentItems[index - 1];
                    periodeCourante.CheckEditState();
                    periodeCourante.DateFinApplication = e.CurrentValue.Value.AddDays(-1);

                }
            }
        }
        /// <summary>
        /// Mise à jour de la date début et fin application ainsi que le droit modification de la date début application
        /// pour un objet nouvellement initialisé
        /// </summary>
        private void UIInstanceNuplePeriodeViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<UIInstanceNuplePeriode, UIInstanceNuplePeriodeView> e)
        {
            // Rows added by the user are skipped; their dates are set through the property
            // handlers instead.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load) return;
            int index = CurrentItems.IndexOf(e.EntityView);
            e.EntityView.DateFinApplication = null;
            // The first period shows no start date and its start can be edited; later periods show
            // their stored start as read-only.
            if (index == 0)
            {
                e.EntityView.DateDebutApplicationPourAffichage = null;
                e.EntityView.DroitModificationDateApplication = RightType.Update;
            }
            else
            {
                e.EntityView.DateDebutApplicationPourAffichage = e.EntityView.DateDebutApplication;
                e.EntityView.DroitModificationDateApplication = RightType.ReadOnly;
            }
            // Every period except the last ends the day before the next period's start; this
            // assumes that next start has a value.
            if (index < CurrentItems.Count - 1)
                e.EntityView.DateFinApplication = CurrentItems[index + 1].DateDebutApplication.Value.AddDays(-1);


        }
        
        #endregion Date début application

        /// <summary>
        /// Permet de récupérer la date de fin pour chaque période
        /// </summary>
        private void DefinirDateFinPeriode()
        {
            // An empty or null list leaves nothing to recompute.
            if (!CurrentItems.IsNullOrEmpty())
            {
                for (int i = 0; i < CurrentItems.Count; i++)
                {
                    UIInstanceNuplePeriodeView periodeCourante = CurrentItems[i];
                    UIInstanceNuplePeriodeView periodeSuivante = CurrentItems.ElementAtOrDefault(i + 1);
                    // CheckEditState comes before each assignment so that the change is tracked,
                    // and each period is then validated again.
                    periodeCourante.CheckEditState();
                    periodeCourante.DateFinApplication = periodeSuivante != null ? periodeSuivante.DateDebutApplication.Value.AddDays(-1) : (DateTime?)null;
                    periodeCourante.ValiderUpdatableObjectBase();
                }
            }
        }


    }
}
