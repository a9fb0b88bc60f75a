/*
 * Shows a modal list of forms whose versions share one starting status and moves the selected ones
 * to a new status in one batch. OuvrirModale passes the forms and that starting status to the
 * module before the dialog opens. The starting status decides which status-change commands can
 * run. Each command calls one shared routine with its target status. That routine builds a
 * per-form map of version numbers to new statuses, sends the whole map to IGEFormeService in a
 * single call, and closes the current form.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationForme;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Logique d'interaction pour ModificationStatutVersionFormeEnLotForm.xaml
    /// </summary>
    public partial class ModificationStatutVersionFormeEnLotForm : UIForm
    {
        #region CONSTRUCTOR

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        public ModificationStatutVersionFormeEnLotForm()
        {
            // Initialisation des composants
            InitializeComponent();
            // Initialisation du module
            InitializeModule();
        }

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Casts InternalModule, which the constructor sets through InitializeModule, so the cast
        /// fails if InternalModule ever holds another module type.
        /// </summary>
        public new ModificationStatutVersionFormeEnLotModule Module { get { return (ModificationStatutVersionFormeEnLotModule)InternalModule; } }

        #endregion

        #region METHODES

        /// <summary>
        /// Initialisation du module
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<ModificationStatutVersionFormeEnLotModule>();
        }

        /// <summary>
        /// Loads the context before ShowDialog so the commands' CanExecute checks already see the
        /// starting status when the dialog is first shown.
        /// </summary>
        public new DialogResult OuvrirModale(List<ParamForme> listeForme, StatutVersion statutVersionForme)
        {
            Module.InitialiserContexte(listeForme, statutVersionForme);
            return base.ShowDialog(DialogHostButton.Cancel);
        }
        #endregion
    }

    /// <summary>
    /// Holds the forms to show, the status their versions start from, and the commands that change
    /// that status for the selected rows.
    /// </summary>
    public class ModificationStatutVersionFormeEnLotModule : UIListModule<ParamForme, ParamFormeView>
    {
        #region PROPERTIES

        /// <summary>
        /// Statut de la versions des formes sur lesquels appliquer la modification
        /// </summary>
        public StatutVersion StatutVersionForme { get; set; }

        #endregion

        #region METHODES

        /// <summary>
        /// Initialisation du module
        /// </summary>
        /// <param name="listeForme"></param>
        /// <param name="statutVersionForme"></param>
        public void InitialiserContexte(List<ParamForme> listeForme, StatutVersion statutVersionForme)
        {
            StatutVersionForme = statutVersionForme;
            // The sort list is cleared before Code then TypeForme are added, so calling this again
            // does not stack duplicate sort keys.
            CurrentItems.LoadEntities(listeForme);
            CurrentItems.SortDescriptions.Clear();
            CurrentItems.SortDescriptions.Add(new SortDescription("Code", ListSortDirection.Ascending));
            CurrentItems.SortDescriptions.Add(new SortDescription("TypeForme", ListSortDirection.Ascending));
        }



        /// <summary>
        /// Created lazily on first read and then reused, so every binding gets the same command
        /// instance.
        /// </summary>
        private DelegateCommand _passerStatutEnCoursCommand;

        public DelegateCommand PasserStatutEnCoursCommand
        {
            get
            {
                if (_passerStatutEnCoursCommand == null)
                    _passerStatutEnCoursCommand = new DelegateCommand("PasserStatutEnCoursCommand", typeof(ModificationStatutVersionFormeEnLotModule),
                                                                        o => PasserStatutEnCoursCommand_Execute(o), o => PasserStatutEnCoursCommand_CanExecute());
                return _passerStatutEnCoursCommand;
            }
        }

        /// <summary>
        /// Going back to draft (Brouillon) is offered only when the listed versions are in test,
        /// which this code stores as StatutVersion.EnProduction.
        /// </summary>
        private bool PasserStatutEnCoursCommand_CanExecute()
        {
            return StatutVersionForme == StatutVersion.EnProduction;
        }

        private void PasserStatutEnCoursCommand_Execute(object parameter)
        {
            // Sends the selected forms' versions back to draft.
            ModifierStatutVersionFormesSelectionnees(StatutVersion.Brouillon);
        }

        private DelegateCommand _passerStatutEnProductionCommand;

        public DelegateCommand PasserStatutEnProductionCommand
        {
            get
            {
                if (_passerStatutEnProductionCommand == null)
                    _passerStatutEnProductionCommand = new DelegateCommand("PasserStatutEnProductionCommand", typeof(ModificationStatutVersionFormeEnLotModule),
                                                                        o => PasserStatutEnProductionCommand_Execute(o));
                return _passerStatutEnProductionCommand;
            }
        }

        private void PasserStatutEnProductionCommand_Execute(object parameter)
        {
            // Validee is the production target; the shared routine also archives the version that
            // was Validee before.
            ModifierStatutVersionFormesSelectionnees(StatutVersion.Validee);
        }

        private DelegateCommand _passerStatutEnTestCommand;

        public DelegateCommand PasserStatutEnTestCommand
        {
            get
            {
                if (_passerStatutEnTestCommand == null)
                    _passerStatutEnTestCommand = new DelegateCommand("PasserStatutEnTestCommand", typeof(ModificationStatutVersionFormeEnLotModule),
                                                                        o => PasserStatutEnTestCommand_Execute(o), o => PasserStatutEnTestCommand_CanExecute());
                return _passerStatutEnTestCommand;
            }
        }

        private bool PasserStatutEnTestCommand_CanExecute()
        {
            // A version can be sent to test only from draft.
            return StatutVersionForme == StatutVersion.Brouillon;
        }

        private void PasserStatutEnTestCommand_Execute(object parameter)
        {
            // StatutVersion.EnProduction is the test status here.
            ModifierStatutVersionFormesSelectionnees(StatutVersion.EnProduction);
        }

        private void ModifierStatutVersionFormesSelectionnees(StatutVersion nouveauStatutVersion)
        {
            // With nothing selected, only a warning is shown and no service call is made.
            if (EnumerableHelper.IsNullOrEmpty(CurrentItems.SelectedItems))
            {
                DialogBox.ShowMessage("ComptaGenerale.Administrations.GenerateurEtats.ModificationStatutVersionFormeEnLotForm.AvertissementAucuneFormeSelectionnee", System.Windows.MessageBoxButton.OK);
                return;
            }

            // Nothing is changed unless the user answers Yes to the confirmation.
            if (DialogBox.ShowApplyUpdates("ComptaGenerale.Administrations.GenerateurEtats.ModificationStatutVersionFormeEnLotForm.ConfirmationModificationStatut") == System.Windows.MessageBoxResult.Yes)
            {
                // Construction pour passer en parametre la forme + le numero de version sur laquelle changer le statut
                Dictionary<IdentifiantForme, Dictionary<string, StatutVersion>> dicoNumeroVersionEtStatut = new Dictionary<IdentifiantForme, Dictionary<string, StatutVersion>>();

                foreach (ParamFormeView forme in CurrentItems.SelectedItems)
                {

                    // Verif si forme a plusieurs version avec ce statut (Pourrait arriver si OD)
                    List<VersionFormeView> listVersionsAvecStatutInitial = forme.Versions.Where(version => version.Statut == StatutVersionForme).ToList();
                    // A form with several versions at the starting status cannot be resolved to a
                    // single version, so it gets a warning and no entry in the batch.
                    if (listVersionsAvecStatutInitial.Count > 1)
                    {
                        DialogBox.Warning("ComptaGenerale.Administrations.GenerateurEtats.ModificationStatutVersionFormeEnLotForm.AvertissementPlusieursVersionsAvecMemeStatut", forme.Code, EnumHelper.GetResourceString(forme.TypeForme), EnumHelper.GetResourceString(StatutVersionForme));
                        continue;
                    }

                    // Construction dictionnaire Numero version et Statut
                    Dictionary<string, StatutVersion> dico = new Dictionary<string, StatutVersion>();
                    // The inner map is keyed by version number, and its first entry is the version
                    // being moved to the target status.
                    dico.Add(listVersionsAvecStatutInitial[0].NumeroVersion, nouveauStatutVersion);

                    // Verif des changements a faire sur les versions de la forme
                    if (nouveauStatutVersion == StatutVersion.Validee)
                    {
                        // Deplacer version en production vers archive
                        VersionFormeView versionProduction = forme.Versions.FirstOrDefault(version => version.Statut == StatutVersion.Validee);
                        // Example of promoting to production: v3 is at EnProduction and v2 is
                        // Validee, so the map becomes {v3: Validee, v2: Archivee}. This leaves one
                        // Validee version afterwards.
                        if (versionProduction != null)
                            dico.Add(versionProduction.NumeroVersion, StatutVersion.Archivee);
                    }
                    else if (nouveauStatutVersion == StatutVersion.EnProduction)
                    {
                        // Deplacer version en test vers en cours
                        VersionFormeView versionTest = forme.Versions.FirstOrDefault(version => version.Statut == StatutVersion.EnProduction);
                        // Example of sending to test: v4 is Brouillon and v3 is EnProduction, so
                        // the map becomes {v4: EnProduction, v3: Brouillon}. The two versions
                        // swap, which keeps one version in test.
                        if (versionTest != null)
                            dico.Add(versionTest.NumeroVersion, StatutVersion.Brouillon);
                    }

                    // Each form is identified by its code, type and perimeter, and its map carries
                    // every version change it needs. Sending to draft adds no second entry.
                    dicoNumeroVersionEtStatut.Add(new IdentifiantForme() { Code = forme.Code, TypeForme = forme.TypeForme, PerimetreId = forme.PerimetreId }, dico);
                }

                // If every selected form was skipped, no service call is made, but the form still
                // closes below.
                if (dicoNumeroVersionEtStatut.Count > 0)
                {
                    // The exploitation control is requested only when promoting to Validee.
                    bool executerCtlExploitation = nouveauStatutVersion == StatutVersion.Validee;
                    // All forms go to the service in one call, and the business result it returns
                    // is passed to CheckBusinessResult.
                    this.CheckBusinessResult(ServiceProviderHelper<IGEFormeService>.Instance.ModifierStatutListeVersionFormeEnLot(dicoNumeroVersionEtStatut, executerCtlExploitation));
                }
                // After confirmation the current form closes with DialogResult set to Cancel,
                // whether or not any form was actually sent.
                UIManager.Instance.CurrentForm.Close();
                UIManager.Instance.CurrentForm.DialogResult = DialogResult.Cancel;
            }
        }

        #endregion
    }
}
