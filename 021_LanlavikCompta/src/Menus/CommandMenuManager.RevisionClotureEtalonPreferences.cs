/*
 * Exposes menu and ribbon actions as static ICommand properties, each built as a UIDelegateCommand
 * on the first read and cached in a static field for every later read. When a command runs, its
 * callback ignores the command parameter and does one of three things: it opens a form through
 * UIFormProxy<T>.Instance by calling that proxy's own entry method, it sends a fixed string key to
 * MenuDelphi.Executer, or it calls AppelCommandeSiAutorise with a functionality identifier.
 * Several commands share one proxy type but call different entry methods on it, so they open the
 * same form in different ways. Two callbacks add their own logic: harmonisation of the current
 * folder checks for the Update right first, and the password command invokes a delegate property
 * that must be assigned beforehand.
 */
using System.Windows.Input;

using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Transverses.EnvoiMail;
using Lanlavik.Compta.ComptaGenerale.Utilitaires;
using Lanlavik.Rights;
using Lanlavik.Windows.Input;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;


namespace Lanlavik.Compta.Menus
{
    public static partial class CommandMenuManager
    {
        #region ParametrageRevisionCommand
        /// <summary>
        /// Every lazily built command below follows this shape: a static getter with no setter that
        /// returns one cached instance. Menu items and buttons that bind at different times
        /// therefore share the same command object and any state it holds.
        /// </summary>
        public static ICommand ParametrageRevisionCommand
        {
            get
            {
                // The null test means the UIDelegateCommand is built only on the first read. After
                // that the field is non-null, so the constructor never runs again and the same
                // object is returned for the rest of the process.
                if (_parametrageRevisionCommand == null)
                    _parametrageRevisionCommand = new UIDelegateCommand("ParametrageRevisionCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => ParametrageRevisionCommandExecuted());

                // The same instance is returned from the first read onwards.
                return _parametrageRevisionCommand;
            }
        }

        private static void ParametrageRevisionCommandExecuted()
        {
            // Opens the form through ShowDialog on the proxy instance. The method does nothing
            // after that call and reads no result back, so any outcome of the form is handled
            // inside the proxy.
            UIFormProxy<ParamAssocPrgTravailModaleFormProxy>.Instance.ShowDialog();
        }
        #endregion

        #region ClotureCommand
        public static ICommand ClotureCommand
        {
            get
            {
                // The same build-once-then-cache pattern, keyed on its own backing field so that
                // each command keeps a separate instance.
                if (_clotureCommand == null)
                    _clotureCommand = new UIDelegateCommand("ClotureCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => ClotureCommandExecuted());

                return _clotureCommand;
            }
        }

        /// <summary>
        /// Starts year-end closing with no closing type preselected (TypeCloture.None). Any other closing
        /// mode has to be passed from another command, since this one always uses None.
        /// </summary>
        private static void ClotureCommandExecuted()
        {
            // TypeCloture is reached through its full ComptaGenerale.Periodes.Enumerations path
            // because only the Periodes.Exercices namespace is imported at the top.
            // ShowClotureExercice is the proxy's entry point that takes a closing type, rather
            // than a plain Show.
            UIFormProxy<ClotureExerciceFormProxy>.Instance.ShowClotureExercice(ComptaGenerale.Periodes.Enumerations.TypeCloture.None);
        }
        #endregion

        #region ModifierTypeCompteCommand
        public static ICommand ModifierTypeCompteCommand
        {
            get
            {
                // Built on first access, like the other commands. The name string passed here
                // matches the property name.
                if (_modifierTypeCompteCommand == null)
                    _modifierTypeCompteCommand = new UIDelegateCommand("ModifierTypeCompteCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => ModifierTypeCompteCommandExecuted());

                return _modifierTypeCompteCommand;
            }
        }

        private static void ModifierTypeCompteCommandExecuted()
        {
            // Uses the ShowDialog entry point of ModifierTypeCompteFormProxy. Nothing is read back
            // after the call returns.
            UIFormProxy<ModifierTypeCompteFormProxy>.Instance.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Unlike the lazily built commands, this is a settable auto-property with no initializer.
        /// It stays null until some code assigns it, and no default command is ever created for it
        /// here.
        /// </summary>
        public static ICommand OuvrirExerciceGCCommand { get; set; }

        #region ValidationEcrituresCommand
        public static ICommand ValidationEcrituresCommand
        {
            get
            {
                // The same lazy construction. The command's callback forwards to
                // ValidationEcrituresCommandExecuted without passing any parameter.
                if (_validationEcrituresCommand == null)
                    _validationEcrituresCommand = new UIDelegateCommand("ValidationEcrituresCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => ValidationEcrituresCommandExecuted());

                return _validationEcrituresCommand;
            }
        }

        private static void ValidationEcrituresCommandExecuted()
        {
            // Opens the form through the proxy's own OuvrirValidationEcritures method instead of
            // the generic Show or ShowDialog used elsewhere.
            UIFormProxy<ArreteEtValidationEcrituresFormProxy>.Instance.OuvrirValidationEcritures();
        }
        #endregion

        #region ParamPlaquetteCommand
        public static ICommand ParamPlaquetteCommand
        {
            get
            {
                // Built on first read and cached, like the others.
                if (_paramPlaquetteCommand == null)
                    _paramPlaquetteCommand = new UIDelegateCommand("ParamPlaquetteCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => ParamPlaquetteCommandExecuted());

                return _paramPlaquetteCommand;
            }
        }

        private static void ParamPlaquetteCommandExecuted()
        {
         // Sends the fixed key "miParametragePlaquettes" with an empty second argument to
         // MenuDelphi.Executer, with no form proxy involved. The key is a plain string literal, so
         // the compiler cannot detect a mistyped key; it must match exactly what Executer expects.
         MenuDelphi.Executer("miParametragePlaquettes", "");
        }
        #endregion

        #region EditionsPlaquetteCommand
        public static ICommand EditionsPlaquetteCommand
        {
            get
            {
                if (_editionsPlaquetteCommand == null)
                    _editionsPlaquetteCommand = new UIDelegateCommand("EditionsPlaquetteCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => EditionsPlaquetteCommandExecuted());

                return _editionsPlaquetteCommand;
            }
        }

        private static void EditionsPlaquetteCommandExecuted()
        {
            // Unlike the plain MenuDelphi.Executer calls, this goes through
            // AppelCommandeSiAutorise. It passes the key "miExecutionPlaquettes", an empty string
            // and the PlaquettesExecution identifier from IdentifiantsFonctionnalites.Resultats.
            // What runs therefore depends on that helper and that identifier, not on the key
            // alone.
            AppelCommandeSiAutorise("miExecutionPlaquettes", "", Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Resultats.PlaquettesExecution);
        }
        #endregion

        #region EditionsCotisationsMSACommand
        public static ICommand EditionsCotisationsMSACommand
        {
            get
            {
                // Built once on first read and then cached.
                if (_editionsCotisationsMSACommand == null)
                    _editionsCotisationsMSACommand = new UIDelegateCommand("EditionsCotisationsMSACommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => EditionsCotisationsMSACommandExecuted());

                return _editionsCotisationsMSACommand;
            }
        }

        private static void EditionsCotisationsMSACommandExecuted()
        {
        // Sends the key "miEditionIsacotis" with an empty second argument. Like every MenuDelphi
        // call in this class, it adds no check of its own before forwarding.
        MenuDelphi.Executer("miEditionIsacotis", "");
        }
        #endregion

        #region SuiviDesDFICommand
        public static ICommand SuiviDesDFICommand
        {
            get
            {
                // Lazily created the first time the getter is read.
                if (_suiviDesDFICommand == null)
                    _suiviDesDFICommand = new UIDelegateCommand("SuiviDesDFICommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => SuiviDesDFICommandExecuted());

                return _suiviDesDFICommand;
            }
        }

        private static void SuiviDesDFICommandExecuted()
        {
         // Sends "miSuiviDFI" with an empty second argument. The result of Executer, if any, is
         // not used.
         MenuDelphi.Executer("miSuiviDFI", "");
        }
        #endregion

        #region GroupesDeTachesCommand
        public static ICommand GroupesDeTachesCommand
        {
            get
            {
                // The same build-once pattern. The command name string matches the property name.
                if (_groupesDeTachesCommand == null)
                    _groupesDeTachesCommand = new UIDelegateCommand("GroupesDeTachesCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => GroupesDeTachesCommandExecuted());

                return _groupesDeTachesCommand;
            }
        }

        private static void GroupesDeTachesCommandExecuted()
        {
         // The task-group command and the three work-request commands that follow use the same
         // route. They differ only in the string key they send to MenuDelphi.Executer.
         MenuDelphi.Executer("miGrpeTache", "");
        }
        #endregion

        #region DemandesDeTravauxPosteCommand
        public static ICommand DemandesDeTravauxPosteCommand
        {
            get
            {
                // Created on the first read and cached in its own field, separate from the office
                // and workshop variants below.
                if (_demandesDeTravauxPosteCommand == null)
                    _demandesDeTravauxPosteCommand = new UIDelegateCommand("DemandesDeTravauxPosteCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => DemandesDeTravauxPosteCommandExecuted());

                return _demandesDeTravauxPosteCommand;
            }
        }

        private static void DemandesDeTravauxPosteCommandExecuted()
        {
        // The three work-request keys share the miDmdesTx prefix and end in Poste, Bureau or
        // Atelier. Changing one of these suffixes changes which entry Executer is asked to run.
        MenuDelphi.Executer("miDmdesTxPoste", "");
        }
        #endregion

        #region DemandesDeTravauxBureauCommand
        public static ICommand DemandesDeTravauxBureauCommand
        {
            get
            {
                // Lazily built like the sibling work-request commands.
                if (_demandesDeTravauxBureauCommand == null)
                    _demandesDeTravauxBureauCommand = new UIDelegateCommand("DemandesDeTravauxBureauCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => DemandesDeTravauxBureauCommandExecuted());

                return _demandesDeTravauxBureauCommand;
            }
        }

        private static void DemandesDeTravauxBureauCommandExecuted()
        {
            // Sends the Bureau variant of the work-request key.
            MenuDelphi.Executer("miDmdesTxBureau", "");
        }
        #endregion

        #region DemandesDeTravauxAtelierCommand
        public static ICommand DemandesDeTravauxAtelierCommand
        {
            get
            {
                // Lazily built and cached.
                if (_demandesDeTravauxAtelierCommand == null)
                    _demandesDeTravauxAtelierCommand = new UIDelegateCommand("DemandesDeTravauxAtelierCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => DemandesDeTravauxAtelierCommandExecuted());

                return _demandesDeTravauxAtelierCommand;
            }
        }

        private static void DemandesDeTravauxAtelierCommandExecuted()
        {
            // Sends the Atelier variant of the work-request key, the last of the three.
            MenuDelphi.Executer("miDmdesTxAtelier", "");
        }
        #endregion

        ////////////////////
        // Menu paramétrage
        ////////////////////

        #region PreferenceAffichageCommand
        public static ICommand PreferenceAffichageCommand
        {
            get
            {
                // Built on first access and cached.
                if (_preferenceAffichageCommand == null)
                    _preferenceAffichageCommand = new UIDelegateCommand("PreferenceAffichageCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => PreferenceAffichageCommandExecuted());

                return _preferenceAffichageCommand;
            }
        }

        private static void PreferenceAffichageCommandExecuted()
        {
            // OptionsPopup is reached through the full Progiciel.Windows.Controls path and held as
            // UIFormBase, so only the base-class Show is called. Unlike most commands here, no
            // UIFormProxy is involved.
            UIFormBase formulaire = Progiciel.Windows.Controls.OptionsPopup.Instance;
            formulaire.Show();
        }
        #endregion

        #region PreferenceCommand
        public static ICommand PreferenceCommand
        {
            get
            {
                if (_preferenceCommand == null)
                    _preferenceCommand = new UIDelegateCommand("PreferenceCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => PreferenceCommandExecuted());

                return _preferenceCommand;
            }
        }

        private static void PreferenceCommandExecuted()
        {
        }
        #endregion

        ////////////////////
        //Menu administration
        ////////////////////

        #region LiensEtalonCommand
        public static ICommand LiensEtalonCommand
        {
            get
            {
                // The command is created on first read. The callback ignores the parameter, as in
                // the other commands.
                if (_liensEtalonCommand == null)
                    _liensEtalonCommand = new UIDelegateCommand("LiensEtalonCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => LiensEtalonCommandExecuted());

                return _liensEtalonCommand;
            }
        }

        private static void LiensEtalonCommandExecuted()
        {
            // Opens the link form through ShowSansPassageDeParametre, the proxy's entry point that
            // takes no argument.
            UIFormProxy<SaisieLienDossierEtalonFormProxy>.Instance.ShowSansPassageDeParametre();
        }
        #endregion

        #region ProprietesEtalonCommand
        public static ICommand ProprietesEtalonCommand
        {
            get
            {
                // Lazily built, like the link command above.
                if (_proprietesEtalonCommand == null)
                    _proprietesEtalonCommand = new UIDelegateCommand("ProprietesEtalonCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => ProprietesEtalonCommandExecuted());

                return _proprietesEtalonCommand;
            }
        }

        private static void ProprietesEtalonCommandExecuted()
        {
            // Opens the properties form through ShowAvecContexte, which differs from the
            // ShowSansPassageDeParametre entry used by the link command just above.
            UIFormProxy<SaisieProprietesEtalonFormProxy>.Instance.ShowAvecContexte();
        }
        #endregion

        #region ConsultationReleveBancaireEnAttenteCommand

        public static ICommand
            ConsultationReleveBancaireEnAttenteCommand
        {
            get
            {
                // The command is registered under "ReleveBancaireEnAttenteCommand", which is
                // shorter than the property name. Any lookup of this command by name must use that
                // string, not the property name.
                if
                    (_ConsultationReleveBancaireEnAttenteCommand == null)
                    _ConsultationReleveBancaireEnAttenteCommand =
                        new UIDelegateCommand("ReleveBancaireEnAttenteCommand",
                            typeof(CommandMenuManager),
                            (commandParameter) =>
                                ConsultationReleveBancaireEnAttenteCommandExecuted());

                return _ConsultationReleveBancaireEnAttenteCommand;
            }
        }

        private static void ConsultationReleveBancaireEnAttenteCommandExecuted()
        {
            // Opens the pending bank-statement view with plain Show on its proxy.
            UIFormProxy<ConsultationTamponReleveBancaireFormProxy>.Instance.Show();
        }
        #endregion

        #region SaisieQuantiteAnaCommand
        public static ICommand SaisieQuantiteAnaCommand
        {
            get
            {
                // Created on first read and kept for later reads.
                if (_saisieQuantiteAnaCommand == null)
                    _saisieQuantiteAnaCommand = new UIDelegateCommand("SaisieQuantiteAnaCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => SaisieQuantiteAnaCommandExecuted());

                return _saisieQuantiteAnaCommand;
            }
        }

        private static void SaisieQuantiteAnaCommandExecuted()
        {
            // The quantity and activity commands in this block all open their forms with plain
            // Show, each on its own proxy type. This differs from the ShowDialog calls used for
            // revision setup and account types.
            UIFormProxy<SaisieValeurQuantiteFormProxy>.Instance.Show();
        }
        #endregion

        ////////////////////
        // Menu paramétrage
        ////////////////////

        #region ParametrageQuantiteAnaCommand
        public static ICommand ParametrageQuantiteAnaCommand
        {
            get
            {
                // Lazily built and cached.
                if (_parametrageQuantiteAnaCommand == null)
                    _parametrageQuantiteAnaCommand = new UIDelegateCommand("ParametrageQuantiteAnaCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => ParametrageQuantiteAnaCommandExecuted());

                return _parametrageQuantiteAnaCommand;
            }
        }

        private static void ParametrageQuantiteAnaCommandExecuted()
        {
            // Opens the quantity parameter form with Show.
            UIFormProxy<SaisieParamQuantiteFormProxy>.Instance.Show();
        }
        #endregion

        #region ParametrageModeleSaisieQteAnaCommand
        public static ICommand ParametrageModeleSaisieQteAnaCommand
        {
            get
            {
                // The same lazy pattern, with a name string that matches the property.
                if (_parametrageModeleSaisieQteAnaCommand == null)
                    _parametrageModeleSaisieQteAnaCommand = new UIDelegateCommand("ParametrageModeleSaisieQteAnaCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => ParametrageModeleSaisieQteAnaCommandExecuted());

                return _parametrageModeleSaisieQteAnaCommand;
            }
        }

        private static void ParametrageModeleSaisieQteAnaCommandExecuted()
        {
            // Opens the quantity model form with Show on SaisieParamModeleQuantiteFormProxy.
            UIFormProxy<SaisieParamModeleQuantiteFormProxy>.Instance.Show();
        }
        #endregion

        #region SaisieActiviteCommand
        public static ICommand SaisieActiviteCommand
        {
            get
            {
                // Built on first read.
                if (_saisieActiviteCommand == null)
                    _saisieActiviteCommand = new UIDelegateCommand("SaisieActiviteCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => SaisieActiviteCommandExecuted());

                return _saisieActiviteCommand;
            }
        }

        private static void SaisieActiviteCommandExecuted()
        {
            // Opens the activity form with Show.
            UIFormProxy<SaisieParamActiviteFormProxy>.Instance.Show();
        }
        #endregion

        #region ActualisationEtalonCommand

        public static ICommand ActualisationEtalonCommand
        {
            get
            {
                // Created once and then cached.
                if (_actualisationEtalonCommand == null)
                    _actualisationEtalonCommand = new UIDelegateCommand("ActualisationEtalonCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => ActualisationEtalonCommandExecuted());

                return _actualisationEtalonCommand;
            }
        }


        /// <summary>
        /// Actualisation du dossier/GC avec les modifications de l'étalon
        /// </summary>
        private static void ActualisationEtalonCommandExecuted()
        {
            // This is the only call in this class that uses ShowModal on a proxy; the others use
            // Show or ShowDialog.
            UIFormProxy<SaisieTypeScenarioActualisationEtalonFormProxy>.Instance.ShowModal();
        }
        #endregion

        #region ActualisationEtalonDelphiCommand
        public static ICommand ActualisationEtalonDelphiCommand
        {
            get
            {
                // Lazily built and cached in a field separate from the ActualisationEtalonCommand
                // field.
                if (_actualisationEtalonDelphiCommand == null)
                    _actualisationEtalonDelphiCommand = new UIDelegateCommand("ActualisationEtalonDelphiCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => ActualisationEtalonDelphiCommandExecuted());

                return _actualisationEtalonDelphiCommand;
            }
        }


        /// <summary>
        /// Actualisation du dossier/GC avec les modifications de l'étalon
        /// </summary>
        private static void ActualisationEtalonDelphiCommandExecuted()
        {
            // Sends the same "miActualisationEtalon" key as
            // ScenarioActualisationEtalonDelphiCommandExecuted, so the two commands lead to one
            // Executer action.
            MenuDelphi.Executer("miActualisationEtalon", "");
        }
        #endregion

        #region ScenarioActualisationEtalonCommand
        public static ICommand ScenarioActualisationEtalonCommand
        {
            get
            {
                // Built on first read.
                if (_scenarioActualisationEtalonCommand == null)
                    _scenarioActualisationEtalonCommand = new UIDelegateCommand("ScenarioActualisationEtalonCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => ScenarioActualisationEtalonCommandExecuted());

                return _scenarioActualisationEtalonCommand;
            }
        }


        /// <summary>
        /// Actualisation du dossier/GC avec les modifications de l'étalon
        /// </summary>
        private static void ScenarioActualisationEtalonCommandExecuted()
        {
            // Opens SaisieScenarioActualisationEtalonFormProxy with plain Show.
            // ScenarioActualisationEntrepriseCommand uses the same proxy type but a different
            // entry method.
            UIFormProxy<SaisieScenarioActualisationEtalonFormProxy>.Instance.Show();
        }
        #endregion

        #region ParamerterScenarioActuPrefUtilCommand
        public static ICommand ParamerterScenarioActuPrefUtilCommand
        {
            get
            {
                // Lazily created. The property and name string are spelled
                // ParamerterScenarioActuPrefUtil, while the proxy type used below is spelled
                // ParametrerScenarioActuPrefUtilFormProxy.
                if (_paramerterScenarioActuPrefUtilCommand == null)
                    _paramerterScenarioActuPrefUtilCommand = new UIDelegateCommand("ParamerterScenarioActuPrefUtilCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => ParamerterScenarioActuPrefUtilCommandExecuted());

                return _paramerterScenarioActuPrefUtilCommand;
            }
        }


        /// <summary>
        /// Actualisation du dossier/GC avec les modifications de l'étalon
        /// </summary>
        private static void ParamerterScenarioActuPrefUtilCommandExecuted()
        {
            // Opens the form with plain Show.
            UIFormProxy<ParametrerScenarioActuPrefUtilFormProxy>.Instance.Show();
        }
        #endregion

        #region ScenarioActualisationEtalonDelphiCommand
        public static ICommand ScenarioActualisationEtalonDelphiCommand
        {
            get
            {
                // Created on first read and cached.
                if (_scenarioActualisationEtalonDelphiCommand == null)
                    _scenarioActualisationEtalonDelphiCommand = new UIDelegateCommand("ScenarioActualisationEtalonDelphiCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => ScenarioActualisationEtalonDelphiCommandExecuted());

                return _scenarioActualisationEtalonDelphiCommand;
            }
        }


        /// <summary>
        /// Actualisation du dossier/GC avec les modifications de l'étalon
        /// </summary>
        private static void ScenarioActualisationEtalonDelphiCommandExecuted()
        {
            // Uses the identical key and empty argument as
            // ActualisationEtalonDelphiCommandExecuted, so the effect is the same whichever of the
            // two commands is bound.
            MenuDelphi.Executer("miActualisationEtalon", "");
        }
        #endregion

        #region ScenarioActualisationEntrepriseCommand
        public static ICommand ScenarioActualisationEntrepriseCommand
        {
            get
            {
                // Lazily built and cached.
                if (_scenarioActualisationEntrepriseCommand == null)
                    _scenarioActualisationEntrepriseCommand = new UIDelegateCommand("ScenarioActualisationEntrepriseCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => ScenarioActualisationEntrepriseCommandExecuted());

                return _scenarioActualisationEntrepriseCommand;
            }
        }


        /// <summary>
        /// Actualisation du dossier/GC avec les modifications de l'étalon
        /// </summary>
        private static void ScenarioActualisationEntrepriseCommandExecuted()
        {
            // Uses the same proxy type as ScenarioActualisationEtalonCommand but enters through
            // SelectionDossierEtalon instead of Show. The form is therefore reached through the
            // selection path rather than opened directly.
            UIFormProxy<SaisieScenarioActualisationEtalonFormProxy>.Instance.SelectionDossierEtalon();
        }
        #endregion

        #region HarmonisationDossierCommand
        public static ICommand HarmonisationDossierCommand
        {
            get
            {
                // Built once, on first read.
                if (_harmonisationDossierCommand == null)
                    _harmonisationDossierCommand = new UIDelegateCommand("HarmonisationDossierCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => HarmonisationDossierCommandExecuted());

                return _harmonisationDossierCommand;
            }
        }


        /// <summary>
        /// Harmonisation du dossier courant
        /// </summary>
        private static void HarmonisationDossierCommandExecuted()
        {
            // Only RightType.Update opens the form. Any other value returned for
            // UtilisationParametrageHarmonisation leads to the else branch, which shows a warning
            // with the localized "fonctionnalité non autorisée" text and opens nothing. For
            // example, a user whose right on that function is not Update gets the warning instead
            // of the form.
            if(FunctionManagerHelper.GetFunctionRightType(Common.IdentifiantsFonctionnalites.Harmonisation.UtilisationParametrageHarmonisation) == RightType.Update)
                UIFormProxy<HarmoniserDossierFormProxy>.Instance.HarmoniserDossier();
            else
                DialogBox.Warning(ApplicationResources.Instance.GetString("Common.Droits.Droits.FonctionaliteNonAutorisee"));
        }
        #endregion

        #region HarmonisationListeDossiersCommand
        public static ICommand HarmonisationListeDossiersCommand
        {
            get
            {
                // Lazily created and cached.
                if (_harmonisationListeDossiersCommand == null)
                    _harmonisationListeDossiersCommand = new UIDelegateCommand("HarmonisationListeDossiersCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => HarmonisationListeDossiersCommandExecuted());

                return _harmonisationListeDossiersCommand;
            }
        }


        /// <summary>
        /// Affichage de la forme qui permet de sélectionner les dossiers à harmoniser
        /// </summary>
        private static void HarmonisationListeDossiersCommandExecuted()
        {
            // Uses the same HarmoniserDossierFormProxy as HarmonisationDossierCommand but enters
            // through HarmoniserListeDossier. Unlike that command, it makes no function-right
            // check before opening.
            UIFormProxy<HarmoniserDossierFormProxy>.Instance.HarmoniserListeDossier();
        }
        #endregion

        #region ScenariosHarmonisationCommand
        public static ICommand ScenariosHarmonisationCommand
        {
            get
            {
                // Created on first read. The backing field name is in lower case after
                // "scenarios", and that exact field name must be kept when editing this getter.
                if (_scenariosharmonisationCommand == null)
                    _scenariosharmonisationCommand = new UIDelegateCommand("ScenariosHarmonisationCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => ScenariosHarmonisationCommandExecuted());

                return _scenariosharmonisationCommand;
            }
        }


        /// <summary>
        /// Edition des scénarios d'harmonisation
        /// </summary>
        private static void ScenariosHarmonisationCommandExecuted()
        {
            // Opens the scenario form with plain Show. The administration command below reaches
            // the same proxy type through OuvrirDepuisRubanAdministration.
            UIFormProxy<SaisieScenarioHarmonisationFormProxy>.Instance.Show();
        }
        #endregion

        /// <summary>
        /// Edition des scénarios d'harmonisation depuis le ruban paramétrage
        /// </summary>
        public static ICommand ScenariosHarmonisationAdministrationCommand
        {
            get
            {
                // Registered with the same "ScenariosHarmonisationCommand" name string as the
                // command above. It is still a separate object in its own field, with a callback
                // that opens the proxy in a different way.
                if (_scenariosharmonisationAdministrationCommand == null)
                    _scenariosharmonisationAdministrationCommand = new UIDelegateCommand("ScenariosHarmonisationCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => ScenariosHarmonisationAdministrationCommandExecuted());

                return _scenariosharmonisationAdministrationCommand;
            }
        }

        private static void ScenariosHarmonisationAdministrationCommandExecuted()
        {
            // Enters the shared scenario proxy through OuvrirDepuisRubanAdministration rather than
            // Show, which is how this command differs from ScenariosHarmonisationCommand.
            UIFormProxy<SaisieScenarioHarmonisationFormProxy>.Instance.OuvrirDepuisRubanAdministration();
        }

        #region MAJEtalonGroupeCommand

        public static ICommand MAJEtalonGroupeCommand
        {
            get
            {
                // Lazily built and cached.
                if (_MAJEtalonGroupeCommand == null)
                    _MAJEtalonGroupeCommand = new UIDelegateCommand("MAJEtalonGroupeCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => MAJEtalonGroupeCommandExecuted());

                return _MAJEtalonGroupeCommand;
            }
        }

        private static void MAJEtalonGroupeCommandExecuted()
        {
            // Opens MAJEtalonGroupeFormProxy through ShowDialog and reads nothing back.
            UIFormProxy<MAJEtalonGroupeFormProxy>.Instance.ShowDialog();
        }

        #endregion

        #region PreferenceInternetCommand

        public static ICommand PreferenceInternetCommand
        {
            get
            {
                // Created on the first read of the getter.
                if (_preferenceInternetCommand == null)
                    _preferenceInternetCommand = new UIDelegateCommand("PreferenceInternetCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => PreferenceInternetCommandExecuted());

                return _preferenceInternetCommand;
            }
        }

        private static void PreferenceInternetCommandExecuted()
        {
            // This is the only call in this class that passes an argument to ShowDialog. It
            // supplies DialogHostButton.Cancel to the proxy's overload.
            UIFormProxy<SaisiePreferenceInternetFormProxy>.Instance.ShowDialog(DialogHostButton.Cancel);
        }

        #endregion

        /// <summary>
        /// This property has a delegate type: PreferenceMotPasseSocieCommandExecuted invokes it
        /// with parentheses. It has no default value, so it must be assigned before that command
        /// runs, because invoking a null delegate throws NullReferenceException.
        /// </summary>
        public static ChangementMotDePasseDossierSelectionCmd
            ChangementDeMotDePasseDossierCommand { get; set; }

        #region PreferenceMotPasseSocieCommand

        public static ICommand PreferenceMotPasseSocieCommand
        {
            get
            {
                // Lazily built and cached.
                if (_preferenceMotPasseSocieCommand == null)
                    _preferenceMotPasseSocieCommand = new UIDelegateCommand("PreferenceMotPasseSocieCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => PreferenceMotPasseSocieCommandExecuted());

                return _preferenceMotPasseSocieCommand;
            }
        }

        private static void PreferenceMotPasseSocieCommandExecuted()
        {
            // An empty BusinessResult collects the outcome, so the check below works on one object
            // whatever the delegate returns.
            var result = new Data.BusinessResult();

            // Invokes the password-change delegate and merges its returned result into the local
            // one. The delegate must already be set, or this call throws.
            result.Merge(ChangementDeMotDePasseDossierCommand());

            // On failure, the messages of kind DonneeIncorrecte are read from the merged result
            // and shown in a warning with an OK button. When IsSuccess is true, nothing is shown.
            if (!result.IsSuccess)
                DialogBox.Warning(result.GetAllViolationMessages(Common.COBusinessErrorKinds.DonneeIncorrecte),
                    System.Windows.MessageBoxButton.OK);
        }

        #endregion

        public static ICommand ParamImmoCommand
        {
            get
            {
                // Built on first read. This command sits outside any #region block, unlike most of
                // the others.
                if (_paramImmoCommand == null)
                    _paramImmoCommand = new UIDelegateCommand("ParamImmoCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => ParamImmoCommandExecuted());

                return _paramImmoCommand;
            }
        }

        private static void ParamImmoCommandExecuted()
        {
            // Sends the key "miParametresImmo" with an empty second argument to
            // MenuDelphi.Executer.
            MenuDelphi.Executer("miParametresImmo", "");
        }

        #region ParamStocksCommand

        public static ICommand ParamStocksCommand
        {
            get
            {
                // Lazily created and cached.
                if (_paramStocksCommand == null)
                    _paramStocksCommand = new UIDelegateCommand("ParamStocksCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => ParamStocksCommandExecuted());

                return _paramStocksCommand;
            }
        }

        private static void ParamStocksCommandExecuted()
        {
            // Sends "miParamStocks", following the same Executer pattern as the other parameter
            // menus.
            MenuDelphi.Executer("miParamStocks", "");
        }

        #endregion

        #region ConfigImprimanteCommand

        public static ICommand ConfigImprimanteCommand
        {
            get
            {
                // Built once and then reused.
                if (_configImprimanteCommand == null)
                    _configImprimanteCommand = new UIDelegateCommand("ConfigImprimanteCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => ConfigImprimanteCommandExecuted());

                return _configImprimanteCommand;
            }
        }

        private static void ConfigImprimanteCommandExecuted()
        {
            // Sends "miConfigImprimante" with an empty second argument.
            MenuDelphi.Executer("miConfigImprimante", "");
        }

        #endregion

        #region ParamSauvegardeCommand

        public static ICommand ParamSauvegardeCommand
        {
            get
            {
                // Created on first read and cached in its own field.
                if (_paramSauvegardeCommand == null)
                    _paramSauvegardeCommand = new UIDelegateCommand("ParamSauvegardeCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => ParamSauvegardeCommandExecuted());

                return _paramSauvegardeCommand;
            }
        }

        private static void ParamSauvegardeCommandExecuted()
        {
            // Sends "miParametrerSauvegarde". Like every Executer call here, it passes an empty
            // second argument and ignores any result.
            MenuDelphi.Executer("miParametrerSauvegarde", "");
        }

        #endregion
    }
}
