/*
 * Edits a scenario made of selected parameter codes for entry settings, bank statements and views;
 * the scenario can be opened from a file, saved to one and executed. The constructor hooks the
 * per-row initialization event, so each parameter row takes its selection from ScenarioLie, the
 * scenario last read from a file. It also routes the manager's save through EnregistrerScenario.
 * Opening a file replaces both ScenarioLie and the current entity, and saving asks for a path only
 * while the item has none. Executing validates the item, asks for confirmation, converts the item
 * to a scenario, runs it, and then empties the default view cache.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon;
using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.UIRules;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    /// <summary>
    /// Deifinition du module associé à la page: ScenarioActualisationForm
    /// </summary>
    public class ParametrerScenarioActuPrefUtilModule : 
        UIItemModule<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.ScenarioActuPrefUtilUI, Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtil.ScenarioActuPrefUtilUIView>
    {
        #region Propriétés

        /// <summary>
        /// Commande supplémentaire pour nouveau scénario
        /// </summary>
        public static readonly ViewCommandProperty<ParametrerScenarioActuPrefUtilModule> NouveauScenarioCommandProperty = 
            new ViewCommandProperty<ParametrerScenarioActuPrefUtilModule>("NouveauScenarioCommand", NouveauScenarioCommandProperty_Execute);

        /// <summary>
        /// Commande supplémentaire pour charger un scénario
        /// </summary>
        public static readonly ViewCommandProperty<ParametrerScenarioActuPrefUtilModule> OuvrirScenarioCommandProperty = 
            new ViewCommandProperty<ParametrerScenarioActuPrefUtilModule>("OuvrirScenarioCommand", OuvrirScenarioCommandProperty_Execute);


        /// <summary>
        /// Commande supplémentaire pour enregistrer le scénario
        /// </summary>
        public static readonly ViewCommandProperty<ParametrerScenarioActuPrefUtilModule> EnregistrerScenarioCommandProperty = 
            new ViewCommandProperty<ParametrerScenarioActuPrefUtilModule>("EnregistrerScenarioCommand", EnregistrerScenarioCommandProperty_Execute);

        /// <summary>
        /// Commande supplémentaire pour enregistrer un sous-scénario du scénario
        /// </summary>
        public static readonly ViewCommandProperty<ParametrerScenarioActuPrefUtilModule> EnregistrerSousScenarioCommandProperty = 
            new ViewCommandProperty<ParametrerScenarioActuPrefUtilModule>("EnregistrerSousScenarioCommand", EnregistrerSousScenarioCommandProperty_Execute);

        /// <summary>
        /// Commande supplémentaire pour exécuter le scénario
        /// </summary>
        public static readonly ViewCommandProperty<ParametrerScenarioActuPrefUtilModule> ExecuterScenarioCommandProperty = 
            new ViewCommandProperty<ParametrerScenarioActuPrefUtilModule>("ExecuterScenarioCommand", ExecuterScenarioCommandProperty_Execute);

        /// <summary>
        /// Scénario chargé
        /// </summary>
        public ScenarioActuPrefUtil ScenarioLie { get; set; }
        #endregion
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public ParametrerScenarioActuPrefUtilModule()
        {
            // The event belongs to a static descriptor instance, so the delegate registered here
            // keeps a reference to this module. Parameter rows initialized through that descriptor
            // reach the handler, which matches them against ScenarioLie.
            Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView.ParametreActualisationViewInstance.Initialized += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ParametreActualisation, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon.ParametreActualisationView>>(this.ParametreActualisationViewInstance_Initialized);

            // Writing the scenario file happens inside this handler, so any save that raises
            // SaveExecuted on the manager goes through EnregistrerScenario.
            this.Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(this.Manager_SaveExecuted);
        }

		/// <summary>
		/// See <see cref="UIItemModule{TItem,TView}.OnInitialized"/>.
		/// </summary>
		public override void OnInitialized()
		{
			base.OnInitialized();

			// After the base initialization, a new item is added so the screen has something to
			// edit before any file is opened.
			this.Manager.Add();
		}

		#endregion Constructeur

		#region Implémentation de l'initialisation du scenario

		/// <summary>
		/// événement lors de récuperation des instances référencées dans la vue
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Argument de l'événement</param>
		private void ParametreActualisationViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ParametreActualisation, ParametreActualisationView> e)
        {
            // Rows at their first load keep their default selection; only rows coming from existing
            // data are matched against the loaded scenario.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }

            // With no scenario read from a file, such as on a fresh screen or after
            // NouveauScenarioCommand, rows keep whatever selection they already have.
            if (this.ScenarioLie != null)
            {
                // Each concept is checked against its own code list, using ordinal, case-sensitive
                // equality. For example, code "A1" present only in ListeCodeVue selects a ParamVue
                // row but not a ParamSaisie row with the same code. Rows of any other concept are
                // left untouched.
                switch (e.EntityView.ParametreActualisationConcept)
                {
                    case ParametreActualisationConcept.ParamSaisie:
                        e.EntityView.EstSelectionne = this.ScenarioLie.ListeCodeParametrageSaisie.Exists(x => string.Equals(x, e.EntityView.Code));
                        break;

                    case ParametreActualisationConcept.ParamReleveBancaire:
                        e.EntityView.EstSelectionne = this.ScenarioLie.ListeCodeReleveBancaire.Exists(x => string.Equals(x, e.EntityView.Code));
                        break;

                    case ParametreActualisationConcept.ParamVue:
                        e.EntityView.EstSelectionne = this.ScenarioLie.ListeCodeVue.Exists(x => string.Equals(x, e.EntityView.Code));
                        break;

                }
            }
        }

        #endregion

        #region Implémentation des commandes standards

        /// <summary>
        /// Permet de définir le comportement de la commande Save
        /// </summary>
        /// <param name="sender">Objet émetteur</param>
        /// <param name="e">Information sur l'exécution</param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            BusinessResult<bool> resultatEnregistrement = this.EnregistrerScenario();
            // Success first reflects the check of the business result. It is then narrowed to
            // Value, so a save whose dialog was cancelled reports failure without carrying any
            // error.
            e.Success = this.CheckBusinessResult(resultatEnregistrement);

            if (e.Success)
            {
                e.Success = resultatEnregistrement.Value;
            }
        }

        /// <summary>
        /// Enregistre le scénario de l'entité dans un fichier
        /// </summary>
        /// <returns>Résultat de l'enregistrement</returns>
        private BusinessResult<bool> EnregistrerScenario()
        {
            BusinessResult<bool> resultatEnregistrementScenario = new BusinessResult<bool>();
            // Value starts false, so a cancelled dialog leaves the save unsuccessful.
            resultatEnregistrementScenario.Value = false;

            // The dialog appears only while the item has no full path. Once a path is set, by an
            // earlier save or by opening a file, later saves write silently to that same file.
            if (string.IsNullOrWhiteSpace(this.CurrentItem.CheminFichierComplet))
            {
                string cheminFichierExport;
                // The dialog starts from an empty default folder unless interop is allowed, in
                // which case the stored folder for the current file is used.
                string cheminRepertoireDefaut = "";

                if (ApplicationHelper.EstInteropAutorise)
                {
                    cheminRepertoireDefaut = ScenarioActuPrefUtilUIRules.ObtenirCheminRepertoireDefaut(EntreeComptaUIContext.DefaultContext.DossierId);
                }

                // The dialog proposes the last saved file name and returns true only when the user
                // confirms, giving the chosen path in cheminFichierExport.
                resultatEnregistrementScenario.Value = Lanlavik.Compta.Common.ApplicationParametree.Commun.SaveFileDialogBox.Show(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtilForm.TitreEnregistrerScenario"),
                    cheminRepertoireDefaut, this.CurrentItem.NomDernierFichierEnregistre, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtilForm.ExtensionsAjout"),
                    out cheminFichierExport);

                if (resultatEnregistrementScenario.Value)
                {
                    // An item still in the added state is put into edit mode before its path
                    // fields are changed.
                    if (this.CurrentItem.IsAdded)
                    {
                        this.CurrentItem.BeginEdit();
                    }
                    this.CurrentItem.CheminFichierComplet = cheminFichierExport;
                    // Only the part after the last separator is kept as the remembered name; for
                    // example, "C:\a\b\nom.ext" gives "nom.ext".
                    this.CurrentItem.NomDernierFichierEnregistre = Path.GetFileName(cheminFichierExport);
                }
            }
            else
            {
                // An existing path counts as a path already chosen, so the write below proceeds.
                resultatEnregistrementScenario.Value = true;
            }

            // The file is written when a path exists or the dialog succeeded. If the user cancels
            // the dialog and there is no path, nothing is written and the result stays false.
            if(!string.IsNullOrWhiteSpace(this.CurrentItem.CheminFichierComplet)
                || resultatEnregistrementScenario.Value)
            {
                resultatEnregistrementScenario.Merge(Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.UIRules.ScenarioActuPrefUtilUIRules.EnregistrerScenarioUI(this.CurrentItem.CheminFichierComplet, this.CurrentItem));
                // The default folder is recorded only after a successful write, and only when
                // interop is allowed.
                if (resultatEnregistrementScenario.IsSuccess)
                {
                    if (ApplicationHelper.EstInteropAutorise)
                    {
                        // The full path of the written file is stored so that the next save dialog
                        // can start from it.
                        resultatEnregistrementScenario.Merge(Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.UIRules.ScenarioActuPrefUtilUIRules.DefinirCheminRepertoireDefaut(Path.GetFullPath(this.CurrentItem.CheminFichierComplet)));
                    }
                }
            }

            return resultatEnregistrementScenario;
        }
        #endregion

        #region Implémentation des commandes supplémentaires

        /// <summary>
        /// Gère les actions pour la commande NouveauScenarioCommand
        /// </summary>
        public ViewCommand NouveauScenarioCommand
        {
            get { return this.GetValue(NouveauScenarioCommandProperty); }
        }

        /// <summary>
        /// Exécute la commande NouveauScenarioCommand
        /// </summary>
        /// <param name="sender">Source package</param>
        /// <param name="e">Arguments de l'événement</param>
        private static void NouveauScenarioCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParametrerScenarioActuPrefUtilModule> e)
        {
            // ScenarioLie is cleared before the new item is added, so the new rows are not matched
            // against the previous file's codes.
            e.EntityView.ScenarioLie = null;
            e.EntityView.Manager.Add();
        }

        /// <summary>
        /// Gère les actions pour la commande OuvrirScenarioCommand
        /// </summary>
        public ViewCommand OuvrirScenarioCommand
        {
            get { return this.GetValue(OuvrirScenarioCommandProperty); }
        }

        /// <summary>
        /// Exécute la commande OuvrirScenarioCommand
        /// </summary>
        /// <param name="sender">Source package</param>
        /// <param name="e">Arguments de l'événement</param>
        private static void OuvrirScenarioCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParametrerScenarioActuPrefUtilModule> e)
        {
            string cheminFichierImport;
            // The open dialog proposes the last opened file name, and the file is loaded only when
            // the user confirms a choice.
            if (Lanlavik.Compta.Common.ApplicationParametree.Commun.OpenFileDialogBox.Show(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtilForm.TitreOuvrirScenario"), e.EntityView.CurrentItem.NomDernierFichierOuvert, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtilForm.ExtensionsAjout"), out cheminFichierImport))
            {
                e.EntityView.ChargerFichierSCU(cheminFichierImport);
            }
        }

        /// <summary>
        /// Charge le contenu du fichier d'un scénario dans la vue
        /// </summary>
        /// <param name="nomFichierSCU">Nom du fichier à importer dans le scénario</param>
        private void ChargerFichierSCU(string nomFichierSCU)
        {
            // The user's parameter list is loaded first because ChargerScenarioUI builds the
            // screen item from this list together with the file. If the list cannot be loaded, the
            // file is not read at all.
            BusinessResult<IEnumerable<ParametreActualisation>> listeParametreActualisationUtilisateur = this.InstanceFor<ParametreActualisationDataProvider>(ParametreActualisationDataProvider.Description).ChargerListeParametreActualisationUtilisateur();
            this.CheckBusinessResult(listeParametreActualisationUtilisateur);
            if (listeParametreActualisationUtilisateur.IsSuccess)
            {
                Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.ScenarioActuPrefUtil scenario;
                // Besides the screen item, the call returns through scenario the raw code lists
                // that drive row selection. It receives the last saved name and the name of the
                // opened file.
                BusinessResult<ScenarioActuPrefUtilUI> resultatChargementFichier = Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.UIRules.ScenarioActuPrefUtilUIRules.ChargerScenarioUI(listeParametreActualisationUtilisateur.Value, nomFichierSCU, this.CurrentItem.NomDernierFichierEnregistre, Path.GetFileName(nomFichierSCU), out scenario);
                if (this.CheckBusinessResult(resultatChargementFichier))
                {
                    // ScenarioLie is assigned before the entity is replaced, so any row
                    // initialization triggered by the new entity already sees the file's codes.
                    this.ScenarioLie = scenario;
                    // Pending edits on the current item are cancelled before it is replaced by the
                    // loaded one.
                    this.CancelEdit();
                    this.CurrentEntity = resultatChargementFichier.Value;
                    // Keeping the opened path on the new item makes a later save write back to
                    // this file without a dialog.
                    this.CurrentItem.CheminFichierComplet = nomFichierSCU;
                }
            }
        }

        /// <summary>
        /// Enregistre
        /// </summary>
        public ViewCommand EnregistrerScenarioCommand
        {
            get { return this.GetValue(EnregistrerScenarioCommandProperty); }
        }

        /// <summary>
        /// Exécute la commande EnregistrerScenarioCommand
        /// </summary>
        /// <param name="sender">Source package</param>
        /// <param name="e">Arguments de l'événement</param>
        private static void EnregistrerScenarioCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParametrerScenarioActuPrefUtilModule> e)
        {
            // Saving is attempted only when the module reports the item as recordable; otherwise
            // the command does nothing.
            if (e.EntityView.IsRecordable)
            {
                e.EntityView.Manager.SaveExecutedDefault(sender);
            }
        }

        /// <summary>
        /// Enregistre un sous-scénario issu du scénario
        /// </summary>
        public ViewCommand EnregistrerSousScenarioCommand
        {
            get { return this.GetValue(EnregistrerSousScenarioCommandProperty); }
        }

        /// <summary>
        /// Exécute la commande EnregistrerSousScenarioCommand
        /// </summary>
        /// <param name="sender">Source package</param>
        /// <param name="e">Arguments de l'événement</param>
        private static void EnregistrerSousScenarioCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParametrerScenarioActuPrefUtilModule> e)
        {
            // This is a save-as: it always asks for a path, even when the item already has one.
            string cheminFichierExport;
            if (Lanlavik.Compta.Common.ApplicationParametree.Commun.SaveFileDialogBox.Show(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtilForm.TitreEnregistrerScenario"), e.EntityView.CurrentItem.NomDernierFichierEnregistre, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtilForm.ExtensionsAjout"), out cheminFichierExport))
            {
                // Edit mode is started before the path fields change, whatever the item's state.
                e.EntityView.CurrentItem.BeginEdit();
                e.EntityView.CurrentItem.CheminFichierComplet = cheminFichierExport;
                e.EntityView.CurrentItem.NomDernierFichierEnregistre = Path.GetFileName(cheminFichierExport);
                // Because the full path is now set, a save that goes through EnregistrerScenario
                // writes to the chosen file without showing its own dialog.
                e.EntityView.Manager.SaveExecutedDefault(sender);
            }
        }

        /// <summary>
        /// Exécuter le scénario
        /// </summary>
        public ViewCommand ExecuterScenarioCommand
        {
            get { return this.GetValue(ExecuterScenarioCommandProperty); }
        }

        /// <summary>
        /// Exécute la commande ExecuterScenarioCommand
        /// </summary>
        /// <param name="sender">Source package</param>
        /// <param name="e">Arguments de l'événement</param>
        private static void ExecuterScenarioCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParametrerScenarioActuPrefUtilModule> e)
        {
            // The && stops on failed validation, so an invalid item never reaches the confirmation
            // dialog.
            if (e.EntityView.CurrentItem.Validate(CultureInfo.CurrentCulture) &&
                DialogBox.Confirm(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtilForm.ConfirmExecute")) == MessageBoxResult.OK)
            {
                // The screen item is converted to a scenario and run. ActualiserScenario saves a
                // report, applies the scenario, and then completes the report and saves it again.
                BusinessResult resultatExecutionScenario = Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.ScenarioActuPrefUtiExecutionManager.ActualiserScenario(Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.UIRules.ScenarioActuPrefUtilTransformation.ScenarioUIVersScenario(e.EntityView.CurrentItem));
                if (e.EntityView.CheckBusinessResult(resultatExecutionScenario))
                {
                    // Once execution succeeds, the default view cache is emptied so that later
                    // reads do not reuse entries from before the run.
                    e.EntityView.InstanceFor<VueDefautUtilisateurDataProvider>(VueDefautUtilisateurDataProvider.Description).ViderCache();
                    DialogBox.ShowInformation(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtilForm.MessageExecuteTermine"));
                }
            }
        }

        #endregion
    }
}
