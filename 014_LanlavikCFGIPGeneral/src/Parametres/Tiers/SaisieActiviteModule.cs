/*
 * Edits the list of activities as a grid module, with add, delete, save and print commands. The
 * constructor attaches the load and save handlers and then starts the first load; loading reads
 * the list through ParametresTiersBusinessDataProvider, sorts it with TriActiviteParCode and
 * selects the first row. Saving sends added and modified entities, plus the ids of deleted ones,
 * to IParametresTiersService, and on success clears the provider's activity cache and refreshes
 * the view. Before a deletion, each selected row is checked with the service, and the deletion is
 * cancelled if any row is in use. Printing is not done here: the module raises
 * ImprimeListeActivites for subscribers to handle.
 */
using System;
using System.Linq;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers.Lookup;
using Lanlavik.CFGIP.General.Parametres.Tiers.SaisieActivite;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{

    /// <summary>
    /// Represents the module of the entities <see cref="Activite"/>.
    /// </summary>
    public class SaisieActiviteModule : UIListModule<Activite, ActiviteView>
    {
        #region AjouterLigneCommand

        /// <summary>
        /// Defines the <see cref="SaisieActiviteModule.AjouterLigneCommand"/> property.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieActiviteModule> AjouterLigneCommandProperty =
           new ViewCommandProperty<SaisieActiviteModule>("AjouterLigneCommand", AjouterLigneCommandProperty_Executed);

        /// <summary>
        /// Exposes the <see cref="SaisieActiviteModule.AjouterLigneCommand"/> instance.
        /// </summary>
        public ViewCommand AjouterLigneCommand
        {
            get { return GetValue(AjouterLigneCommandProperty); }
        }

        static void AjouterLigneCommandProperty_Executed(object sender, ViewCommandExecutedEventArgs<SaisieActiviteModule> e)
        {
            // Appends a new row through the manager's default behaviour, applied to the bound view
            // of the list.
            e.EntityView.Manager.AppendExecutedDefault(e.EntityView.CurrentItems);
        }
        #endregion
        #region SupprimerLigneCommand

        /// <summary>
        /// Defines the <see cref="SaisieActiviteModule.SupprimerLigneCommand"/> property.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieActiviteModule> SupprimerLigneCommandProperty =
           new ViewCommandProperty<SaisieActiviteModule>("SupprimerLigneCommand", SupprimerLigneCommandProperty_Executed);

        /// <summary>
        /// Exposes the <see cref="SaisieActiviteModule.SupprimerLigneCommand"/> instance.
        /// </summary>
        public ViewCommand SupprimerLigneCommand
        {
            get { return GetValue(SupprimerLigneCommandProperty); }
        }

        static void SupprimerLigneCommandProperty_Executed(object sender, ViewCommandExecutedEventArgs<SaisieActiviteModule> e)
        {
            e.EntityView.Manager.DeleteExecutedDefault(e.EntityView.CurrentItems);
        }
        #endregion

        #region ImprimerVersCommand

        /// <summary>
        /// Defines the <see cref="SaisieActiviteModule.ImprimerVersCommand"/> property.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieActiviteModule> ImprimerVersCommandProperty =
           new ViewCommandProperty<SaisieActiviteModule>("ImprimerVersCommand", ImprimerVersCommandProperty_Execute, ImprimerVersCommandProperty_CanExecute);

        /// <summary>
        /// Exposes the <see cref="SaisieActiviteModule.ImprimerVersCommand"/> instance.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand ImprimerVersCommand
        {
            get { return GetValue(ImprimerVersCommandProperty); }
        }

        static void ImprimerVersCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieActiviteModule> e)
        {
            // The command is enabled only when the list view exists and has a selected row; the
            // DependOn attribute on the property links it to CurrentItems.CurrentPosition.
            e.CanExecute = e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null;
        }

        static void ImprimerVersCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieActiviteModule> e)
        {
            e.EntityView.DoImprimeListeActivites();
        }

        private void DoImprimeListeActivites()
        {
            // The delegate is copied to a local first, so an unsubscribe between the null test and
            // the call cannot leave a null to invoke.
            var handler = ImprimeListeActivites;

            if (handler != null)
            {
                handler(this, new EventArgs());
            }
        }

        #endregion

        #region Evenements

        /// <summary>
        /// Permet d'imprimer la liste des activites
        /// </summary>
        public event EventHandler<EventArgs> ImprimeListeActivites;
        #endregion Evenements
        #region Module Part

        /// <summary>
        /// Initializes a new instance of the <see cref="SaisieActiviteModule"/> class.
        /// </summary>
        public SaisieActiviteModule()
        {
            // The handlers are attached before LoadExecutedDefault is called, so they are in place
            // when that load runs.
            Manager.LoadExecuted += Manager_LoadExecuted;
            Manager.SaveExecuted += Manager_SaveExecuted;

            Manager.LoadExecutedDefault(this);
            CurrentItemsProperty.PreviewDeleteItems += CurrentItemsProperty_PreviewDeleteItems;
            ActiviteView.CodeProperty.Changing += CodeProperty_Changing;
        }

        private void CodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<Activite, ActiviteView, string> e)
        {
            // Blocks a code that another saved row already uses, compared without regard to case:
            // an existing "ABC" rejects a proposed "abc". Rows still being added, and rows with an
            // empty code, are not compared.
            if (
                CurrentItems.Where(activite => !activite.IsAdding && !string.IsNullOrEmpty(activite.Code) && activite.Code.Equals(e.ProposedValue, StringComparison.OrdinalIgnoreCase)).
                    Any())
            {
                CheckBusinessError(BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Parametres.Tiers.SaisieActiviteModule.ErreurActiviteExistante");
            }
        }

        /// <summary>
        /// Handles the PreviewDeleteItems event of the CurrentItemsProperty control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.PreviewDeleteItemsEventArgs{ActiviteView}"/> instance containing the event data.</param>
        private void CurrentItemsProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<ActiviteView> e)
        {
            // handled stays true only while no row is in use. For rows A (unused) and B (used):
            // true, then false, so e.Handled becomes true and the whole deletion is cancelled. An
            // empty selection leaves e.Handled false.
            var handled = true;

            foreach (var activite in e.DeleteItems)
            {
                // Each row costs one service call, and there is no early exit, so every used row
                // gets its own warning.
                var utilisee = ActiviteEstUtilisee(activite);

                if (utilisee)
                {
                    CheckBusinessWarning(() => activite.Code, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Parametres.Tiers.SaisieActiviteModule.AvertissementActiviteUtilisee", activite.Code);
                }

                handled &= !utilisee;
            }

            e.Handled = !handled;
        }

        private bool ActiviteEstUtilisee(ActiviteView activite)
        {
            // A row with no Id is reported as unused without calling the service.
            if (activite != null && !activite.Id.IsNullOrEmpty())
            {
                var response = ServiceProviderHelper<IParametresTiersService>.Instance.VerifieUtilisationActivite(activite.Id);
                // If the service result fails the check, the method falls through to false, so
                // that row does not block the deletion.
                if (CheckBusinessResult(response))
                    return response.Value;
            }

            return false;
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // The wait status is always turned off in the finally block, even when the service
            // call throws.
            Wait.EnableWaitStatus();
            try
            {
                // Deletions are sent as ids only, while additions and modifications are sent as
                // whole entities.
                var response = ServiceProviderHelper<IParametresTiersService>.Instance.EnregistrerListeActivites(
                    AddedEntities,
                    ModifiedEntities,
                    DeletedEntities.Select(item => item.Id).ToList());

                if (CheckBusinessResult(response))
                {
                    // The provider's cached activity list is dropped only after a successful save,
                    // before the view is refreshed.
                    InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).InvalideCacheActivite();
                    CurrentItems.Refresh();
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            Wait.EnableWaitStatus();
            try
            {

            var response = InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireListeActivite();
            // On failure the module is marked critical and the method returns without setting
            // e.Success; the finally block still clears the wait status.
            if (!CheckBusinessResult(response))
            {
                IsCriticalState = true;
                return;
            }

            // With a null list nothing is loaded, but e.Success is still taken from the response.
            if (response.Value != null)
            {
                // The sort is done in place on the returned list before it is loaded, so the rows
                // appear in the order given by the TriActiviteParCode comparer.
                response.Value.Sort(new TriActiviteParCode());
                CurrentEntities.LoadFrom(response.Value);
                // Selecting the first row also gives ImprimerVersCommand a current item, which it
                // needs to be enabled.
                CurrentItems.MoveCurrentToFirst();
            }

            e.Success = response.IsSuccess;
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        #endregion Module Part
    }

}
