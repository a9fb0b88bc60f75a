/*
 * List module that shows the versions of one ParamEtat and persists changes to them through
 * IGEEtatService. InitialiserContexte must run first: it sets EtatCourant, whose PerimetreId,
 * TypeEtat and Code identify the ParamEtat in every service call. Three commands move the selected
 * version to EnCours, EnTest or EnProduction. Each one starts an edit and asks the manager to
 * save. Deletion events build the confirmation text, refuse to remove the last version and save at
 * once. Manager_SaveExecuted sends either the deletion, the addition or the status changes to the
 * service, and on success sets EstListeVersionModifiee and clears a query cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Host;
using Lanlavik.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationForme;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeVersionEtat;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationForme;
using System.Data;
using System.Data.Common;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
	/// <summary>
	/// UIListModule logic for ListeVersionEtat
	/// </summary>
	public partial class ListeVersionEtatModule : UIListModule<ParamVersionEtat, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeVersionEtat.ParamVersionEtatView, ListeVersionEtatModuleManager>
	{
		/// <summary>
		/// Backing fields for the three status commands. Each one is created lazily on the first
		/// read of its property.
		/// </summary>
		private DelegateCommand _PasserStatutEnCoursCommand;
        private DelegateCommand _PasserStatutEnProductionCommand;
        private DelegateCommand _PasserStatutEnTestCommand;

        /// <summary>
        /// This stays null until InitialiserContexte runs. The delete message and every service
        /// call in Manager_SaveExecuted dereference it.
        /// </summary>
        public ParamEtat EtatCourant { get; set; }

        /// <summary>
        /// InitialiserContexte resets this to false. Only a successful save in Manager_SaveExecuted
        /// sets it to true.
        /// </summary>
        public bool EstListeVersionModifiee { get; set; }

        /// <summary>
        /// All persistence goes through the SaveExecuted handler. The three delete events customise
        /// the confirmation text, block removal of the last version and trigger an immediate save.
        /// </summary>
        public ListeVersionEtatModule()
        {
            Manager.SaveExecuted += Manager_SaveExecuted;
            CurrentItemsProperty.DeleteRequestMessage += CurrentItemsProperty_DeleteRequestMessage;
            CurrentItemsProperty.PreviewDeleteItems += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.PreviewDeleteItemsEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeVersionEtat.ParamVersionEtatView>>(CurrentItemsProperty_PreviewDeleteItems);
            CurrentItemsProperty.DeleteItems += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.DeleteItemsEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeVersionEtat.ParamVersionEtatView>>(CurrentItemsProperty_DeleteItems);
        }

        public void InitialiserContexte(ParamEtat etat)
        {
            EtatCourant = etat;
            // The versions of the given ParamEtat become the entity list that CurrentItems
            // presents.
            CurrentEntities.LoadFrom(etat.Versions);
            EstListeVersionModifiee = false;
        }

		/// <summary>
		/// These DependOn attributes make availability follow both the selection and the status of
		/// the selected row.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.Statut")]
		public DelegateCommand PasserStatutEnCoursCommand
		{
			get
			{
				if (_PasserStatutEnCoursCommand == null)
				{
					_PasserStatutEnCoursCommand = new DelegateCommand("PasserStatutEnCoursCommand", typeof(ListeVersionEtatModule), PasserStatutEnCoursCommand_Execute, PasserStatutEnCoursCommand_CanExecute);
				}
				return _PasserStatutEnCoursCommand;
			}
		}

		/// <summary>
		/// A version can go back to EnCours only from EnTest or Archivee. With no selection, or a
		/// selection that is already EnCours or EnProduction, the command is disabled.
		/// </summary>
		private bool PasserStatutEnCoursCommand_CanExecute(object parameter)
		{
            bool EstPasserStatutEnCoursAvailable = false;
            if (CurrentItems.CurrentItem != null)
            {
                if (CurrentItems.CurrentItem.Statut == Enumerations.StatutVersion.EnTest || CurrentItems.CurrentItem.Statut == Enumerations.StatutVersion.Archivee)
                {
                    EstPasserStatutEnCoursAvailable = true;
                }
            }
            return EstPasserStatutEnCoursAvailable;
		}

		private void PasserStatutEnCoursCommand_Execute(object parameter)
        {
            // An edit is opened only when none is active, and only then is the status changed and
            // the save requested.
            if (!CurrentItems.CurrentItem.IsEditing)
            {
                CurrentItems.CurrentItem.BeginEdit();
            }
            CurrentItems.CurrentItem.Statut = Enumerations.StatutVersion.EnCours;
            Manager.SaveExecutedDefault(this);

        }

		[DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.Statut")]
		public DelegateCommand PasserStatutEnProductionCommand
		{
			get
			{
				if (_PasserStatutEnProductionCommand == null)
				{
					_PasserStatutEnProductionCommand = new DelegateCommand("PasserStatutEnProductionCommand", typeof(ListeVersionEtatModule), PasserStatutEnProductionCommand_Execute, PasserStatutEnProductionCommand_CanExecute);
				}
				return _PasserStatutEnProductionCommand;
			}
		}

		/// <summary>
		/// Every status except EnProduction can be promoted, so the selected row is never already
		/// in production when Execute runs.
		/// </summary>
		private bool PasserStatutEnProductionCommand_CanExecute(object parameter)
        {
            bool EstPasserStatutEnProduction = false;
            if (CurrentItems.CurrentItem != null)
            {
                if (CurrentItems.CurrentItem.Statut == Enumerations.StatutVersion.EnCours ||
                    CurrentItems.CurrentItem.Statut == Enumerations.StatutVersion.EnTest ||
                    CurrentItems.CurrentItem.Statut == Enumerations.StatutVersion.Archivee)
                {
                    EstPasserStatutEnProduction = true;
                }
            }
            return EstPasserStatutEnProduction;
		}

		/// <summary>
		/// For example, if version 3 is selected and version 2 is in production, the user is asked
		/// about 3 and 2. On Yes, version 2 becomes Archivee and version 3 becomes EnProduction,
		/// and both changes go into one save.
		/// </summary>
		private void PasserStatutEnProductionCommand_Execute(object parameter)
        {
            bool PassageEnProductionEnCours = true;
            // CanExecute rules out EnProduction for the selected row, so any version found here is
            // another one. Only the first match is considered.
            var VersionEnProd = CurrentItems.FirstOrDefault(version => version.Statut == Enumerations.StatutVersion.EnProduction);
            if (VersionEnProd != null)
            {
                var MsgResult = DialogBox.ShowMessage("ComptaGenerale.Administrations.GenerateurEtats.ListeVersionEtatForm.ConfirmationPassageEnProduction",
                    MessageBoxButton.YesNo, CurrentItems.CurrentItem.NumeroVersion, VersionEnProd.NumeroVersion);
                if (MsgResult == MessageBoxResult.Yes)
                {
                    if (!VersionEnProd.IsEditing)
                    {
                        VersionEnProd.BeginEdit();
                    }
                    VersionEnProd.Statut = Enumerations.StatutVersion.Archivee;
                }
                else
                {
                    // Answering No leaves both statuses unchanged and skips the save.
                    PassageEnProductionEnCours = false;
                }
            }
            if (PassageEnProductionEnCours)
            {
                if (!CurrentItems.CurrentItem.IsEditing)
                {
                    CurrentItems.CurrentItem.BeginEdit();
                }
                CurrentItems.CurrentItem.Statut = Enumerations.StatutVersion.EnProduction;
                Manager.SaveExecutedDefault(this);
            }
        }

		[DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.Statut")]
        public DelegateCommand PasserStatutEnTestCommand
		{
			get
			{
				if (_PasserStatutEnTestCommand == null)
				{
					_PasserStatutEnTestCommand = new DelegateCommand("PasserStatutEnTestCommand", typeof(ListeVersionEtatModule), PasserStatutEnTestCommand_Execute, PasserStatutEnTestCommand_CanExecute);
				}
				return _PasserStatutEnTestCommand;
			}
		}

		/// <summary>
		/// Only EnCours or Archivee versions can move to EnTest.
		/// </summary>
		private bool PasserStatutEnTestCommand_CanExecute(object parameter)
		{
            bool EstPasserStatutEnTest = false;
            if (CurrentItems.CurrentItem != null)
            {
                if (CurrentItems.CurrentItem.Statut == Enumerations.StatutVersion.EnCours || CurrentItems.CurrentItem.Statut == Enumerations.StatutVersion.Archivee)
                {
                    EstPasserStatutEnTest = true;
                }
            }
            return EstPasserStatutEnTest;
		}

		/// <summary>
		/// This mirrors the production path, but an existing EnTest version is demoted to EnCours
		/// instead of being archived.
		/// </summary>
		private void PasserStatutEnTestCommand_Execute(object parameter)
        {
            bool PassageEnTestEnCours = true;
            // CanExecute rules out EnTest for the selected row, so any match here is a different
            // version.
            var VersionEnTest = CurrentItems.FirstOrDefault(version => version.Statut == Enumerations.StatutVersion.EnTest);
            if (VersionEnTest != null)
            {
                var MsgResult = DialogBox.ShowMessage("ComptaGenerale.Administrations.GenerateurEtats.ListeVersionEtatForm.ConfirmationPassageEnTest",
                    MessageBoxButton.YesNo, CurrentItems.CurrentItem.NumeroVersion, VersionEnTest.NumeroVersion);
                if (MsgResult == MessageBoxResult.Yes)
                {
                    if (!VersionEnTest.IsEditing)
                    {
                        VersionEnTest.BeginEdit();
                    }
                    VersionEnTest.Statut = Enumerations.StatutVersion.EnCours;
                }
                else
                {
                    PassageEnTestEnCours = false;
                }
            }
            if (PassageEnTestEnCours)
            {
                if (!CurrentItems.CurrentItem.IsEditing)
                {
                    CurrentItems.CurrentItem.BeginEdit();
                }
                CurrentItems.CurrentItem.Statut = Enumerations.StatutVersion.EnTest;
                Manager.SaveExecutedDefault(this);
            }
        }

        /// <summary>
        /// Runs before deletion. When only one version is left, the user gets a warning and Handled
        /// blocks the delete.
        /// </summary>
        private void CurrentItemsProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<ParamVersionEtatView> e)
        {
            if(CurrentItems.Count == 1)
            {
                DialogBox.Warning("ComptaGenerale.Administrations.GenerateurEtats.ListeVersionEtatForm.SuppressionVersionImpossible");
                e.Handled = true;
            }
        }

        /// <summary>
        /// The confirmation text is built from the first item being deleted: its NumeroVersion, the
        /// Code of EtatCourant and the localised name of its status.
        /// </summary>
        private void CurrentItemsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<ParamVersionEtatView> e)
        {
            e.Message = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.ConsultationFormeForm.SuppressionVersion",
            e.DeleteItems[0].NumeroVersion, EtatCourant.Code, EnumHelper.GetResourceString(e.DeleteItems[0].Statut));
        }

        /// <summary>
        /// A deletion is persisted as soon as it is confirmed, without waiting for a separate save.
        /// </summary>
        private void CurrentItemsProperty_DeleteItems(object sender, DeleteItemsEventArgs<ParamVersionEtatView> e)
        {
            Manager.SaveExecutedDefault(sender);
        }

        /// <summary>
        /// Only one branch runs per save, in this order of priority: deletions, then additions,
        /// then modifications. For deletions and additions, only the first entity of the collection
        /// is passed to the service.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            if (!DeletedEntities.IsNullOrEmpty())
            {
                //GE_ETAT_VERSION
                e.Success = CheckBusinessResult(ServiceProviderHelper<IGEEtatService>.Instance.SupprimerVersionEtat(EtatCourant.PerimetreId, EtatCourant.TypeEtat,
                    EtatCourant.Code, DeletedEntities[0].NumeroVersion, DeletedEntities[0].CaracteristiqueDomaineId));
            }
            else if (!AddedEntities.IsNullOrEmpty())
            {
                // This finds the displayed row with the same NumeroVersion so the returned date
                // can be written onto it. First throws if no row matches.
                var versionAjoutee = CurrentItems.First(version => version.NumeroVersion.Equals(AddedEntities[0].NumeroVersion));
                //GE_ETAT_VERSION
                var result = ServiceProviderHelper<IGEEtatService>.Instance.AjouterVersionEtatSelonModele(EtatCourant.PerimetreId, EtatCourant.TypeEtat,
                    EtatCourant.Code, versionAjoutee.NumeroVersion, versionAjoutee.Libelle, versionAjoutee.NoVersionModele);
                e.Success = CheckBusinessResult(result);
                if (e.Success)
                {
                    // The service result's Value is written as both the creation date and the
                    // modification date of the new row.
                    versionAjoutee.SetValueWithoutEdit(GeVersionBaseView<ParamVersionEtat>.DateCreationProperty, result.Value);
                    versionAjoutee.SetValueWithoutEdit(GeVersionBaseView<ParamVersionEtat>.DateModificationProperty, result.Value);
                }
            }
            else if (!ModifiedEntities.IsNullOrEmpty())
            {
                //GE_ETAT_VERSION
                var ListeVersion = new Dictionary<string, Enumerations.StatutVersion>();
                // NumeroVersion is used as the dictionary key, so Add throws if two modified
                // entities share a number. The flag becomes true if any modified version is now
                // EnProduction. After a confirmed promotion the map holds, for example, version 2
                // as Archivee and version 3 as EnProduction, with the flag set to true.
                bool EstPassageEnProduction = false;
                foreach (var versionModifiee in ModifiedEntities)
                {
                    ListeVersion.Add(versionModifiee.NumeroVersion, versionModifiee.Statut);
                    if (versionModifiee.Statut == Enumerations.StatutVersion.EnProduction)
                    {
                        EstPassageEnProduction = true;
                    }
                }
                var result = ServiceProviderHelper<IGEEtatService>.Instance.ModifierStatutVersionEtat(EtatCourant.PerimetreId, EtatCourant.TypeEtat,
                    EtatCourant.Code, ListeVersion, EstPassageEnProduction);
                e.Success = CheckBusinessResult(result);
                if (e.Success)
                {
                    // Each modified row receives the same modification date, taken from
                    // result.Value.
                    foreach (var versionModifiee in ModifiedEntities)
                    {
                        var Version = CurrentItems.First(version => version.NumeroVersion.Equals(versionModifiee.NumeroVersion));
                        Version.SetValueWithoutEdit(GeVersionBaseView<ParamVersionEtat>.DateModificationProperty, result.Value);
                    }
                }
            }
            // When none of the three collections has entries, e.Success keeps the value it had on
            // entry. When it is true, the form's caller is told the list changed and the cached
            // EtatApplicationQueryDataProvider data is cleared.
            if (e.Success)
            {
                EstListeVersionModifiee = true;
                InstanceFor<EtatApplicationQueryDataProvider>(EtatApplicationQueryDataProvider.Description).ClearCache();
            }
        }
	}
}
