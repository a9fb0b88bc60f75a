/*
 * List module behind the batch version-status dialog. InitialiserContexte stores the StatutVersion
 * used to pick versions and loads the ParamEtat list sorted by Code, then TypeEtat. Three lazily
 * built commands move the selected états' versions: from EnTest to EnCours, from EnCours to
 * EnTest, and to EnProduction without any CanExecute gate. Each command calls
 * ModifierStatutVersionEtatsSelectionnes, which, after confirmation, builds per-état maps from
 * version number to new status. It then sends them in one IGEEtatService call and closes the
 * current form.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ModificationStatutVersionEtatEnLot;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    public class ModificationStatutVersionEtatEnLotModule : UIListModule<ParamEtat, ParamEtatView>
    {
        /// <summary>
        /// Each command field is filled on the first read of its property and reused afterwards.
        /// </summary>
        private DelegateCommand _passerStatutEnCoursCommand;

        private DelegateCommand _passerStatutEnProductionCommand;

        private DelegateCommand _passerStatutEnTestCommand;

        #region Accesseurs

        /// <summary>
        /// Source status: it selects which version of each état is changed and gates the EnCours
        /// and EnTest commands.
        /// </summary>
        public StatutVersion StatutVersionEtat { get; set; }

        #endregion

        #region Handlers
        public DelegateCommand PasserStatutEnCoursCommand
        {
            get
            {
                if (_passerStatutEnCoursCommand == null)
                    _passerStatutEnCoursCommand = new DelegateCommand("PasserStatutEnCoursCommand", typeof(ModificationStatutVersionEtatEnLotModule), PasserStatutEnCoursCommand_Execute, PasserStatutEnCoursCommand_CanExecute);
                return _passerStatutEnCoursCommand;
            }
        }
        /// <summary>
        /// Offered only when the listed versions are EnTest.
        /// </summary>
        private bool PasserStatutEnCoursCommand_CanExecute(object parameter)
        {
            return StatutVersionEtat == StatutVersion.EnTest;
        }
        private void PasserStatutEnCoursCommand_Execute(object parameter)
        {
            ModifierStatutVersionEtatsSelectionnes(StatutVersion.EnCours);
        }

        public DelegateCommand PasserStatutEnProductionCommand
        {
            get
            {
                if (_passerStatutEnProductionCommand == null)
                    _passerStatutEnProductionCommand = new DelegateCommand("PasserStatutEnProductionCommand", typeof(ModificationStatutVersionEtatEnLotModule), PasserStatutEnProductionCommand_Execute);
                return _passerStatutEnProductionCommand;
            }
        }
        private void PasserStatutEnProductionCommand_Execute(object parameter)
        {
            ModifierStatutVersionEtatsSelectionnes(StatutVersion.EnProduction);
        }

        public DelegateCommand PasserStatutEnTestCommand
        {
            get
            {
                if (_passerStatutEnTestCommand == null)
                    _passerStatutEnTestCommand = new DelegateCommand("PasserStatutEnTestCommand", typeof(ModificationStatutVersionEtatEnLotModule), PasserStatutEnTestCommand_Execute, PasserStatutEnTestCommand_CanExecute);
                return _passerStatutEnTestCommand;
            }
        }
        private bool PasserStatutEnTestCommand_CanExecute(object parameter)
        {
            // Offered only when the listed versions are EnCours.
            return StatutVersionEtat == StatutVersion.EnCours;
        }
        private void PasserStatutEnTestCommand_Execute(object parameter)
        {
            ModifierStatutVersionEtatsSelectionnes(StatutVersion.EnTest);
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Initialisation du contexte UI avec les états chargés et le statut
        /// </summary>
        public void InitialiserContexte(List<ParamEtat> listeEtat, StatutVersion statutVersionEtat)
        {
            StatutVersionEtat = statutVersionEtat;
            // Entities are loaded first, then any existing sort is replaced by Code followed by
            // TypeEtat.
            base.CurrentItems.LoadEntities(listeEtat);
            base.CurrentItems.SortDescriptions.Clear();
            base.CurrentItems.SortDescriptions.Add(new SortDescription("Code", ListSortDirection.Ascending));
            base.CurrentItems.SortDescriptions.Add(new SortDescription("TypeEtat", ListSortDirection.Ascending));
        }

        /// <summary>
        /// Modifier le statut des versions pour les états sélectionnés
        /// </summary>
        private void ModifierStatutVersionEtatsSelectionnes(StatutVersion nouveauStatutVersion)
        {
            // With no selection the user is warned and nothing else happens, not even the
            // confirmation.
            if (base.CurrentItems.SelectedItems.IsNullOrEmpty())
            {
                DialogBox.ShowMessage("ComptaGenerale.Administrations.GenerateurEtats.ModificationStatutVersionEtatEnLotForm.AvertissementAucunEtatSelectionne", MessageBoxButton.OK);
                return;
            }

            // Any answer other than Yes leaves the data unchanged and the form open.
            if (DialogBox.ShowApplyUpdates("ComptaGenerale.Administrations.GenerateurEtats.ModificationStatutVersionEtatEnLotForm.ConfirmationModificationStatut") == MessageBoxResult.Yes)
            {
                Dictionary<IdentifiantEtat, Dictionary<string, StatutVersion>> dicoStatutParEtat = new Dictionary<IdentifiantEtat, Dictionary<string, StatutVersion>>();
                foreach (ParamEtatView etatSelectionne in base.CurrentItems.SelectedItems)
                {
                    // These are the versions of this état that currently hold the source status.
                    List<ParamVersionEtatView> listeVersionParStatut = etatSelectionne.Versions.Where(version => version.Statut == StatutVersionEtat).ToList();
                    // With more than one match the user is warned, this état is skipped and the
                    // loop goes on with the rest.
                    if (listeVersionParStatut.Count > 1)
                    {
                        //Le statut de la version sélectionnée a déjà été modifié par la précédente modification de statut en lot
                        DialogBox.Warning("ComptaGenerale.Administrations.GenerateurEtats.ModificationStatutVersionEtatEnLotForm.AvertissementPlusieursVersionsAvecMemeStatut", etatSelectionne.Code, etatSelectionne.TypeEtat.GetResourceString(), StatutVersionEtat.GetResourceString());
                        continue;
                    }
                    else
                    {
                        Dictionary<string, StatutVersion> statutParVersion = new Dictionary<string, StatutVersion>();
                        // The single source-status version is mapped to the new status.
                        statutParVersion.Add(listeVersionParStatut[0].NumeroVersion, nouveauStatutVersion);
                        // Promoting to EnProduction also archives the version already in
                        // production; example: source EnTest v3 with v2 EnProduction gives {v3:
                        // EnProduction, v2: Archivee}.
                        if (nouveauStatutVersion == StatutVersion.EnProduction)
                        {
                            ParamVersionEtatView versionEnProduction = etatSelectionne.Versions.FirstOrDefault(version => version.Statut == StatutVersion.EnProduction);
                            if (versionEnProduction != null)
                            {
                                statutParVersion.Add(versionEnProduction.NumeroVersion, StatutVersion.Archivee);
                            }
                        }
                        else if (nouveauStatutVersion == StatutVersion.EnTest)
                        {
                            // Moving to EnTest demotes the existing EnTest version; example:
                            // source EnCours v4 with v5 EnTest gives {v4: EnTest, v5: EnCours}.
                            ParamVersionEtatView versionEnTest = etatSelectionne.Versions.FirstOrDefault(version => version.Statut == StatutVersion.EnTest);
                            if (versionEnTest != null)
                            {
                                statutParVersion.Add(versionEnTest.NumeroVersion, StatutVersion.EnCours);
                            }
                        }
                        // Each état is keyed by Code, TypeEtat and PerimetreId.
                        dicoStatutParEtat.Add(new IdentifiantEtat() { Code = etatSelectionne.Code, TypeEtat = etatSelectionne.TypeEtat, PerimetreId = etatSelectionne.PerimetreId }, statutParVersion);
                    }
                }
                // If every selected état was skipped, the service is not called.
                if (dicoStatutParEtat.Count > 0)
                {
                    // The lock flag is true only for production transitions and travels with the
                    // whole batch.
                    bool verrouillerEtat = nouveauStatutVersion == StatutVersion.EnProduction;
                    CheckBusinessResult(ServiceProviderHelper<IGEEtatService>.Instance.ModifierStatutListeVersionEtatEnLot(dicoStatutParEtat, verrouillerEtat));
                }
                // The current form is closed and given DialogResult.Cancel whether or not the
                // service call succeeded.
                UIManager.Instance.CurrentForm.Close();
                UIManager.Instance.CurrentForm.DialogResult = DialogResult.Cancel;

            }
        }
        #endregion

    }
}
