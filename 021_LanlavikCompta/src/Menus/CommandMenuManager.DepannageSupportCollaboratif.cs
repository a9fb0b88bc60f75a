/*
 * Exposes support, repair, collaborative and settings actions as static ICommand properties of the
 * partial CommandMenuManager class, so menus can bind to them. Most properties build a
 * UIDelegateCommand on first read and store it in a backing field. Each such command gets a
 * registered name, the owning type and a private handler. Each handler ignores its parameter and
 * does one of three things: it opens a form through a proxy instance, it passes a name to
 * MenuDelphi.Executer, or it does either only after SavCodeForm.AskSavCode returns true. The
 * remaining properties are plain auto-properties with no initializer, so they read as null until
 * other code assigns them.
 */
#region Using
using System.Windows.Input;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Utilitaires;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.AdminFAH;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.AuthentificationPIViaCodeTempo;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.CtrlCoherence;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.DemanderCodeTempoPI;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.LoadTests;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.ParametrageMesBanques;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.PurgeHistorique;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.RegenererSecret;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif;
using Lanlavik.Compta;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.RecalculerBalanceExercice;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.ConsultationLibelleIncorrectComptePC;
using Lanlavik.Windows.Host;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.EnvoiEtalonsPlateforme;
using Lanlavik.Progiciel.Windows.Controls;
#endregion

namespace Lanlavik.Compta.Menus
{
    /// <summary>
    /// Centralisation des commandes uniquement connues de le projet CG - gestion des menus
    /// </summary>
    public static partial class CommandMenuManager
    {
        #region DepannageSuppressionDossierCommand
        /// <summary>
        /// Déclaration de la commande DepannageSuppressionDossierCommand
        /// </summary>
        public static ICommand DepannageSuppressionDossierCommand
        {
            // On first read the getter builds the command and stores it in the backing field.
            // Later reads return that stored instance as long as nothing reassigns the field, so
            // every menu item bound here shares one UIDelegateCommand.
            get
            {
                // A null field means no command has been built yet. Once the field is assigned,
                // this branch is skipped and no further UIDelegateCommand objects are allocated
                // for this property.
                if (_depannageSuppressionDossierCommand == null)
                {
                    // The constructor receives a registered name, typeof(CommandMenuManager) as
                    // owner and the handler delegate. Here the name "DepannageSuppressionDossier"
                    // drops the Command suffix that the property carries, so any lookup by name
                    // must use this exact string.
                    _depannageSuppressionDossierCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "DepannageSuppressionDossier", typeof(CommandMenuManager), DepannageSuppressionDossierCommandExecuted);
                }
                // Returns the stored command. Reference comparisons against an earlier read give
                // the same object.
                return _depannageSuppressionDossierCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande DepannageSuppressionDossierCommand
        /// </summary>
        private static void DepannageSuppressionDossierCommandExecuted(object commandParameter)
        {
            // Opens the dossier-deletion repair form through the shared proxy instance with
            // ShowDialog. No SavCodeForm.AskSavCode prompt comes first, unlike several other
            // support commands below, so anyone who can trigger the command reaches the form
            // directly.
            UIFormProxy<DepannageSuppressionDossierFormProxy>.Instance.ShowDialog();
        }
        #endregion DepannageSuppressionDossierCommand
        #region SuppressionDoublonsCommand
        /// <summary>
        /// Déclaration de la commande SuppressionDoublonsCommand
        /// </summary>
        public static ICommand SuppressionDoublonsCommand
        {
            // Same lazy construction as the getter above, keyed on the duplicates field instead.
            get
            {
                // The null test runs on every read, but construction happens only while the field
                // is still empty.
                if (_suppressionDoublonsCommand == null)
                {
                    // Registered as "SuppressionDoublons", without a Command suffix. Code that
                    // looks the command up by name needs this string, not the property name.
                    _suppressionDoublonsCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "SuppressionDoublons", typeof(CommandMenuManager), SuppressionDoublonsCommandExecuted);
                }
                // Hands back the cached duplicate-removal command.
                return _suppressionDoublonsCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande SuppressionDoublonsCommand
        /// </summary>
        private static void SuppressionDoublonsCommandExecuted(object commandParameter)
        {
            // The duplicate-removal form opens only when AskSavCode returns true. On false the
            // handler returns with no further effect, so the code prompt always comes before this
            // form can be reached.
            if (SavCodeForm.AskSavCode())
                UIFormProxy<SupprimerDoublonsRapprochementFormProxy>.Instance.ShowDialog();

        }
        #endregion SuppressionDoublonsCommand
        #region SupportAnalytiqueCoherenceCommand
        /// <summary>
        /// Déclaration de la commande SupportAnalytiqueCoherenceCommand
        /// </summary>
        public static ICommand SupportAnalytiqueCoherenceCommand
        {
            // Lazily creates the analytic coherence support command on first access.
            get
            {
                // An empty field triggers construction; a filled one is reused as is.
                if (_supportAnalytiqueCoherenceCommand == null)
                {
                    // Registered under "SupportAnalytiqueCoherence". The handler bound here is the
                    // private method just below.
                    _supportAnalytiqueCoherenceCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "SupportAnalytiqueCoherence", typeof(CommandMenuManager), SupportAnalytiqueCoherenceCommandExecuted);
                }
                // Returns the single stored analytic coherence command.
                return _supportAnalytiqueCoherenceCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande SupportAnalytiqueCoherenceCommand
        /// </summary>
        private static void SupportAnalytiqueCoherenceCommandExecuted(object commandParameter)
        {
            // Shows the analytic coherence form with ShowDialog and no preceding code prompt. The
            // command parameter is not passed to the form.
            UIFormProxy<SupportAnalytiqueCoherenceFormProxy>.Instance.ShowDialog();
        }
        #endregion SupportAnalytiqueCoherenceCommand

        #region SuppressionDossierEnLot
        /// <summary>
        /// Déclaration de la commande SuppressionDossierEnLotCommand
        /// </summary>
        public static ICommand SuppressionDossierEnLotCommand
        {
            // First read builds the batch-deletion command; later reads reuse it.
            get
            {
                // Construction is skipped once the batch-deletion field holds a command.
                if (_suppressionDossierEnLotCommand == null)
                {
                    // The registered name "SuppressionDossiersEnLot" uses the plural "Dossiers",
                    // unlike the property and the region. It is the same string the handler sends
                    // to MenuDelphi.Executer, so renaming one without the other makes them
                    // diverge.
                    _suppressionDossierEnLotCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "SuppressionDossiersEnLot", typeof(CommandMenuManager), SuppressionDossierEnLotCommandExecuted);
                }
                // Returns the stored batch-deletion command.
                return _suppressionDossierEnLotCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande SuppressionDossierEnLotCommand
        /// </summary>
        private static void SuppressionDossierEnLotCommandExecuted(object commandParameter)
        {
            // Does not open a form through UIFormProxy. It calls MenuDelphi.Executer with the name
            // "SuppressionDossiersEnLot" and an empty second argument, and what follows is decided
            // by whatever handles that name.
            MenuDelphi.Executer("SuppressionDossiersEnLot", "");
        }
        #endregion SuppressionDossierEnLot

        #region SuppressionConnexionColla
        /// <summary>
        /// Déclaration de la commande SuppressionConnexionCollaCommand
        /// </summary>
        public static ICommand SuppressionConnexionCollaCommand
        {
            // Same lazy pattern, for the collaborative-connection deletion command.
            get
            {
                // The field stays null until this getter first runs.
                if (_suppressionConnexionCollaCommand == null)
                {
                    // Registered as "SuppressionConnexionColla", identical to the name sent to
                    // MenuDelphi.Executer in its handler.
                    _suppressionConnexionCollaCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "SuppressionConnexionColla", typeof(CommandMenuManager), SuppressionConnexionCollaCommandExecuted);
                }
                // Returns the cached connection-deletion command.
                return _suppressionConnexionCollaCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande SuppressionConnexionCollaCommand
        /// </summary>
        private static void SuppressionConnexionCollaCommandExecuted(object commandParameter)
        {
            // Routes the action through MenuDelphi.Executer with "SuppressionConnexionColla". As
            // in every Executer call in this file, the second argument is an empty string.
            MenuDelphi.Executer("SuppressionConnexionColla", "");
        }
        #endregion SuppressionConnexionColla

        #region RestructurerTable
        /// <summary>
        /// Déclaration de la commande RestructurerTableCommand
        /// </summary>
        public static ICommand RestructurerTableCommand
        {
            // Builds the table restructuring command on first read.
            get
            {
                // Null means not built yet; the branch is skipped after the first successful read.
                if (_restructurerTableCommand == null)
                {
                    // Registered name and Executer name are both "RestructurerTable", so the menu
                    // entry and the dispatched action share one identifier.
                    _restructurerTableCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "RestructurerTable", typeof(CommandMenuManager), RestructurerTableCommandExecuted);
                }
                // Returns the cached restructuring command.
                return _restructurerTableCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande RestructurerTableCommand
        /// </summary>
        private static void RestructurerTableCommandExecuted(object commandParameter)
        {
            // Passes "RestructurerTable" and an empty argument to MenuDelphi.Executer, with no
            // code prompt before it, unlike the closing-process repair command below.
            MenuDelphi.Executer("RestructurerTable", "");
        }
        #endregion RestructurerTable

        #region DepannageProcessusDeClotureCommand
        /// <summary>
        /// Déclaration de la commande DepannageProcessusDeClotureCommand
        /// </summary>
        public static ICommand DepannageProcessusDeClotureCommand
        {
            // Lazily creates the closing-process repair command.
            get
            {
                // Construction happens only while the closing-process field is empty.
                if (_depannageProcessusDeClotureCommand == null)
                {
                    // Registered as "DepannageProcessusDeCloture", without the Command suffix.
                    _depannageProcessusDeClotureCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "DepannageProcessusDeCloture", typeof(CommandMenuManager), DepannageProcessusDeClotureCommandExecuted);
                }
                // Returns the stored closing-process repair command.
                return _depannageProcessusDeClotureCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande DepannageProcessusDeClotureCommand
        /// </summary>
        private static void DepannageProcessusDeClotureCommandExecuted(object commandParameter)
        {
            // The closing-process state form opens only after AskSavCode returns true. It opens
            // with OuvrirFenetre instead of ShowDialog, so it follows whatever that proxy method
            // does rather than the modal call used by the neighbouring repair commands.
            if (SavCodeForm.AskSavCode())
                UIFormProxy<ClotureEtatProcessusSAVFormProxy>.Instance.OuvrirFenetre();
        }
        #endregion DepannageProcessusDeClotureCommand
        #region CtrlCoherenceListeDossierCommand
        /// <summary>
        /// Déclaration de la commande CtrlCoherenceListeDossierCommand
        /// </summary>
        public static ICommand CtrlCoherenceListeDossierCommand
        {
            // Builds the per-dossier coherence control command on first access.
            get
            {
                // Skips construction once the coherence control field is set.
                if (_ctrlCoherenceListeDossierCommand == null)
                {
                    // Registered under "CtrlCoherenceListeDossier"; the handler below ignores the
                    // parameter it receives.
                    _ctrlCoherenceListeDossierCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "CtrlCoherenceListeDossier", typeof(CommandMenuManager), CtrlCoherenceListeDossierCommandExecuted);
                }
                // Returns the cached coherence control command.
                return _ctrlCoherenceListeDossierCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande CtrlCoherenceListeDossierCommand
        /// </summary>
        private static void CtrlCoherenceListeDossierCommandExecuted(object commandParameter)
        {
            // Opens the coherence control form with ShowDialog and no code prompt.
            UIFormProxy<CtrlCoherenceFormProxy>.Instance.ShowDialog();
        }
        #endregion CtrlCoherenceListeDossierCommand
        #region PurgeHistoSuppressionCommand
        /// <summary>
        /// Déclaration de la commande PurgeHistoSuppressionCommand
        /// </summary>
        public static ICommand PurgeHistoSuppressionCommand
        {
            // Same lazy construction, for purging the deletion history.
            get
            {
                // The history-purge field is filled only on the first read.
                if (_purgeHistoSuppressionCommand == null)
                {
                    // The registered name "PurgeHistoSuppressionCommand" keeps the Command suffix,
                    // unlike the earlier names in this file; lookups must match it exactly.
                    _purgeHistoSuppressionCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "PurgeHistoSuppressionCommand", typeof(CommandMenuManager), PurgeHistoSuppressionCommandExecuted);
                }
                // Returns the stored history-purge command.
                return _purgeHistoSuppressionCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande PurgeHistoSuppressionCommand
        /// </summary>
        private static void PurgeHistoSuppressionCommandExecuted(object commandParameter)
        {
            // Shows the deletion-history purge form with ShowDialog. No AskSavCode gate precedes
            // it.
            UIFormProxy<PurgeHistoriqueSuppressionFormProxy>.Instance.ShowDialog();
        }
        #endregion PurgeHistoSuppressionCommand
       
        #region RegenererSecretCommand
        /// <summary>
        /// Déclaration de la commande RegenererSecretCommand
        /// </summary>
        public static ICommand RegenererSecretCommand
        {
            // Lazily builds the secret regeneration command.
            get
            {
                // Null field leads to construction; otherwise the stored command is reused.
                if (_regenererSecretCommand == null)
                {
                    // Registered as "RegenererSecretCommand", suffix included.
                    _regenererSecretCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "RegenererSecretCommand", typeof(CommandMenuManager), RegenererSecretCommandExecuted);
                }
                // Returns the cached regeneration command.
                return _regenererSecretCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande RegenererSecretCommand
        /// </summary>
        private static void RegenererSecretCommandExecuted(object commandManager)
        {
            // The handler's argument is named commandManager but receives the command parameter,
            // which is not used. It opens the secret regeneration form with AfficheModale, not
            // ShowDialog.
            UIFormProxy<RegenererSecretFormProxy>.Instance.AfficheModale();
        }
        #endregion RegenererSecretCommand

        #region InitialiserCommunicationPlateformeCommand
        /// <summary>
        /// Déclaration de la commande InitialiserCommunicationPlateformeCommand
        /// </summary>
        public static ICommand InitialiserCommunicationPlateformeCommand
        {
            // Builds the platform communication initialisation command on first read.
            get
            {
                // Construction is skipped once the initialisation field holds a command.
                if (_initialiserCommunicationPlateformeCommand == null)
                {
                    // Registered as "InitialiserCommunicationPlateformeCommand". The name is long
                    // but passed exactly as written.
                    _initialiserCommunicationPlateformeCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "InitialiserCommunicationPlateformeCommand", typeof(CommandMenuManager), InitialiserCommunicationPlateformeCommandExecuted);
                }
                // Returns the stored initialisation command.
                return _initialiserCommunicationPlateformeCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande InitialiserCommunicationPlateformeCommand
        /// </summary>
        private static void InitialiserCommunicationPlateformeCommandExecuted(object commandManager)
        {
            // The proxy type here has no FormProxy suffix but is reached through the same generic
            // UIFormProxy<T>.Instance access and shown with ShowDialog.
            UIFormProxy<InitialiserCommunicationPlateformeProxy>.Instance.ShowDialog();
        }
        #endregion InitialiserCommunicationPlateformeCommand

        #region DemanderCodeTempoCommand
        /// <summary>
        /// Déclaration de la commande DemanderCodeTempoCommand
        /// </summary>
        public static ICommand DemanderCodeTempoCommand
        {
            // Lazily creates the temporary-code request command.
            get
            {
                // The field is null until the first read assigns it.
                if (_demanderCodeTempoCommand == null)
                {
                    // Registered as "DemanderCodeTempoCommand".
                    _demanderCodeTempoCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "DemanderCodeTempoCommand", typeof(CommandMenuManager), DemanderCodeTempoCommandExecuted);
                }
                // Returns the cached temporary-code request command.
                return _demanderCodeTempoCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande DemanderCodeTempoCommand
        /// </summary>
        private static void DemanderCodeTempoCommandExecuted(object commandManager)
        {
            // Shows the temporary-code request form through AfficheModale with no AskSavCode
            // prompt in front of it.
            UIFormProxy<DemanderCodeTempoPIFormProxy>.Instance.AfficheModale();
        }
        #endregion DemanderCodeTempoCommand

        #region AdministrationFahCommand
        /// <summary>
        /// Déclaration de la commande AdministrationFahCommand
        /// </summary>
        public static ICommand AdministrationFahCommand
        {
            // Builds the FAH administration command on first access.
            get
            {
                // Construction only while the administration field is empty.
                if (_administrationFahCommand == null)
                {
                    // Registered under "AdministrationFahCommand".
                    _administrationFahCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "AdministrationFahCommand", typeof(CommandMenuManager), AdministrationFahCommandExecuted);
                }
                // Returns the stored administration command.
                return _administrationFahCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande AdministrationFahCommand
        /// </summary>
        private static void AdministrationFahCommandExecuted(object commandManager)
        {
            // AfficheModale is reached only when AskSavCode returns true. A false result leaves
            // the handler with nothing opened.
            if (SavCodeForm.AskSavCode())
                UIFormProxy<AdministrationFahFormProxy>.Instance.AfficheModale();
        }
        #endregion AdministrationFahCommand


        #region AuthentificationPIViaCodeTempoCommand
        /// <summary>
        /// Déclaration de la commande AuthentificationPIViaCodeTempoCommand
        /// </summary>
        public static ICommand AuthentificationPIViaCodeTempoCommand
        {
            // Lazily creates the command for authentication by temporary code.
            get
            {
                // Once the authentication field is assigned, later reads skip this branch.
                if (_authentificationPIViaCodeTempoCommand == null)
                {
                    // Registered as "AuthentificationPIViaCodeTempoCommand".
                    _authentificationPIViaCodeTempoCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "AuthentificationPIViaCodeTempoCommand", typeof(CommandMenuManager), AuthentificationPIViaCodeTempoCommandExecuted);
                }
                // Returns the cached authentication command.
                return _authentificationPIViaCodeTempoCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande AuthentificationPIViaCodeTempoCommand
        /// </summary>
        private static void AuthentificationPIViaCodeTempoCommandExecuted(object commandManager)
        {
            // Opens the authentication form with AfficheModale, without the code prompt used by
            // the administration command above.
            UIFormProxy<AuthentificationPIViaCodeTempoFormProxy>.Instance.AfficheModale();
        }
        #endregion AuthentificationPIViaCodeTempoCommand

        #region RecupererDocumentsEnLigneDossierCommand

        /// <summary>
        /// Déclaration de la commande RecupererDocumentsEnLigneDossierCommand
        /// </summary>
        public static ICommand RecupererDocumentsEnLigneDossierCommand { get; set; }

        #endregion RecupererDocumentsEnLigneDossierCommand

        #region RecupererDocumentsEnLigneMultiDossierCommand

        /// <summary>
        /// Déclaration de la commande RecupererDocumentsEnLigneMultiDossierCommand
        /// </summary>
        public static ICommand RecupererDocumentsEnLigneMultiDossierCommand { get; set; }

        #endregion RecupererDocumentsEnLigneMultiDossierCommand

        #region MigrerDocumentsGEFversPFDCommand

        /// <summary>
        /// Déclaration de la commande MigrerDocumentsGEFversPFDCommand
        /// </summary>
        public static ICommand MigrerDocumentsGEFversPFDCommand { get; set; }

        #endregion MigrerDocumentsGEFversPFDCommand

        #region SupportEXOCoherenceCommand
        /// <summary>
        /// Déclaration de la commande SupportEXOCoherenceCommand
        /// </summary>
        public static ICommand SupportEXOCoherenceCommand
        {
            // Builds the exercise coherence support command on first read.
            get
            {
                // A null field triggers construction; a filled one is returned unchanged.
                if (_supportEXOCoherenceCommand == null)
                {
                    // The command is registered as "SupportEXOCoherence". Its handler, however,
                    // sends a different name to MenuDelphi.Executer.
                    _supportEXOCoherenceCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "SupportEXOCoherence", typeof(CommandMenuManager), SupportEXOCoherenceCommandExecuted);
                }
                // Returns the stored exercise coherence command.
                return _supportEXOCoherenceCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande SupportEXOCoherenceCommand
        /// </summary>
        private static void SupportEXOCoherenceCommandExecuted(object commandParameter)
        {
            // The name sent here is "SupportCreationEXO", not the command's registered
            // "SupportEXOCoherence". Editing either string leaves the other untouched.
            MenuDelphi.Executer("SupportCreationEXO", "");
        }
        #endregion SupportEXOCoherenceCommand
        #region GenererLicenceSecondaireCommand

        /// <summary>
        /// Déclaration de la commande GenererLicenceSecondaireCommand
        /// </summary>
        public static ICommand GenererLicenceSecondaireCommand { get; set; }

        #endregion GenererLicenceSecondaireCommand
        #region IntegrerLicenceSecondaireCommand

        /// <summary>
        /// Déclaration de la commande IntegrerLicenceSecondaireCommand
        /// </summary>
        public static ICommand IntegrerLicenceSecondaireCommand { get; set; }

        #endregion IntegrerLicenceSecondaireCommand
        #region ImportSituationCommand
        /// <summary>
        /// Déclaration de la commande ImportSituationCommand
        /// </summary>
        public static ICommand ImportSituationCommand
        {
            // Lazily creates the situation import command.
            get
            {
                // Construction runs only while the import field is null.
                if (_importSituationCommand == null)
                {
                    // Registered under "ImportSituationCommand".
                    _importSituationCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "ImportSituationCommand", typeof(CommandMenuManager), ImportSituationCommandExecuted);
                }
                // Returns the cached import command.
                return _importSituationCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande ImportSituationCommand
        /// </summary>
        private static void ImportSituationCommandExecuted(object commandParameter)
        {
            // Reads the Instance member of ImportSituationFormProxy itself rather than going
            // through UIFormProxy<T>.Instance like the other handlers, then calls ShowDialog on
            // it.
            ImportSituationFormProxy.Instance.ShowDialog();
        }
        #endregion ImportSituationCommand
        #region AffectationCodeTVACommand
        /// <summary>
        /// Déclaration de la commande AffectationCodeTVACommand
        /// </summary>
        public static ICommand AffectationCodeTVACommand
        {
            // Builds the VAT code assignment command on first access.
            get
            {
                // The assignment field is filled once and then reused.
                if (_affectationCodeTVACommand == null)
                {
                    // Registered as "AffectationCodeTVACommand".
                    _affectationCodeTVACommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "AffectationCodeTVACommand", typeof(CommandMenuManager), AffectationCodeTVACommandExecuted);
                }
                // Returns the stored VAT code assignment command.
                return _affectationCodeTVACommand;
            }
        }

        /// <summary>
        /// Actions pour la commande AffectationCodeTVACommand
        /// </summary>
        private static void AffectationCodeTVACommandExecuted(object commandParameter)
        {
            // Calls Show rather than ShowDialog on the VAT code assignment proxy, so it follows
            // that proxy's Show behaviour instead of the modal call used elsewhere.
            UIFormProxy<AffectationCodeTVAFormProxy>.Instance.Show();
        }
        #endregion AffectationCodeTVACommand
        #region LienGEFCF5962Command

        /// <summary>
        /// Déclaration de la commande LienGEFCF5962Command
        /// </summary>
        public static ICommand LienGEFCF5962Command { get; set; }

        #endregion LienGEFCF5962Command
        #region StatistiqueEcritureCommand
        /// <summary>
        /// Déclaration de la commande StatistiqueEcritureCommand
        /// </summary>
        public static ICommand StatistiqueEcritureCommand
        {
            // Lazily builds the entry statistics command.
            get
            {
                // Construction happens only while the statistics field is empty.
                if (_statistiqueEcritureCommand == null)
                {
                    // Registered under "StatistiqueEcritureCommand", while the form it opens is
                    // named in the plural, StatistiquesEcriture.
                    _statistiqueEcritureCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "StatistiqueEcritureCommand", typeof(CommandMenuManager), StatistiqueEcritureCommandExecuted);
                }
                // Returns the cached statistics command.
                return _statistiqueEcritureCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande StatistiqueEcritureCommand
        /// </summary>
        private static void StatistiqueEcritureCommandExecuted(object commandParameter)
        {
            // Opens the statistics form through OuvrirModale, a display method used only here in
            // this file.
            UIFormProxy<StatistiquesEcritureFormProxy>.Instance.OuvrirModale();
        }
        #endregion StatistiqueEcritureCommand
        #region DoublonEcritureCommand
        /// <summary>
        /// Déclaration de la commande DoublonEcritureCommand
        /// </summary>
        public static ICommand DoublonEcritureCommand
        {
            // Builds the duplicate-entry command on first read.
            get
            {
                // Skipped once the duplicate-entry field holds a command.
                if (_doublonEcritureCommand == null)
                {
                    // Registered as "DoublonEcritureCommand".
                    _doublonEcritureCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "DoublonEcritureCommand", typeof(CommandMenuManager), DoublonEcritureCommandExecuted);
                }
                // Returns the stored duplicate-entry command.
                return _doublonEcritureCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande DoublonEcritureCommand
        /// </summary>
        private static void DoublonEcritureCommandExecuted(object commandParameter)
        {
            // Shows the duplicate-entry form with Show and no code prompt.
            UIFormProxy<DoublonEcritureFormProxy>.Instance.Show();
        }
        #endregion DoublonEcritureCommand
        #region RecodifierRadicalCompteCommand
        /// <summary>
        /// Déclaration de la commande RecodifierRadicalCompteCommand
        /// </summary>
        public static ICommand RecodifierRadicalCompteCommand
        {
            // Lazily creates the account radical recoding command.
            get
            {
                // The recoding field stays null until this getter first runs.
                if (_recodifierRadicalCompteCommand == null)
                {
                    // Registered as "RecodifierRadicalCompteCommand", which differs from the
                    // "RecodificationRadicalCompte" name the handler dispatches.
                    _recodifierRadicalCompteCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "RecodifierRadicalCompteCommand", typeof(CommandMenuManager), RecodifierRadicalCompteCommandExecuted);
                }
                // Returns the cached recoding command.
                return _recodifierRadicalCompteCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande RecodifierRadicalCompteCommand
        /// </summary>
        private static void RecodifierRadicalCompteCommandExecuted(object commandParameter)
        {
            // Two steps stand before the recoding action: the SAV code prompt here, then the call
            // below with a feature identifier. A false answer here stops the handler before the
            // second step runs.
            if (SavCodeForm.AskSavCode())
            {
                // Passes the name "RecodificationRadicalCompte", an empty string and the
                // EcrituresSupport identifier to AppelCommandeSiAutorise. The outcome is left
                // entirely to that method.
                AppelCommandeSiAutorise("RecodificationRadicalCompte", "", IdentifiantsFonctionnalites.Ecritures.EcrituresSupport);
            }
        }
        #endregion RecodifierRadicalCompteCommand
        #region RechercheLibelleCompteCommand
        /// <summary>
        /// Déclaration de la commande DetectionLibelleCompteIncorrectCommand
        /// </summary>
        public static ICommand DetectionLibelleCompteIncorrectCommand
        {
            // The region is labelled RechercheLibelleCompte, but the property it encloses is the
            // incorrect-label detection command; the getter builds it lazily.
            get
            {
                // Construction only while the detection field is null.
                if (_detectionLibelleCompteIncorrectCommand == null)
                {
                    // Registered as "DetectionLibelleCompteIncorrectCommand", matching the
                    // property name.
                    _detectionLibelleCompteIncorrectCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "DetectionLibelleCompteIncorrectCommand", typeof(CommandMenuManager), DetectionLibelleCompteIncorrectCommandExecuted);
                }
                // Returns the stored detection command.
                return _detectionLibelleCompteIncorrectCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande DetectionLibelleCompteIncorrectCommand
        /// </summary>
        private static void DetectionLibelleCompteIncorrectCommandExecuted(object commandParameter)
        {
            // This is the only handler in this file that passes an argument to ShowDialog:
            // DialogHostButton.OK selects the button given to the dialog host for the
            // incorrect-label consultation form.
            UIFormProxy<ConsultationLibelleIncorrectComptePCFormProxy>.Instance.ShowDialog(DialogHostButton.OK);
        }

        #endregion RechercheLibelleCompteCommand

        #region DetectionDoublonEcritureGCCommand
        /// <summary>
        /// Déclaration de la commande DetectionDoublonEcritureGCCommand
        /// </summary>
        public static ICommand DetectionDoublonEcritureGCCommand
        {
            // Builds the command for detecting duplicate GC entries on first access.
            get
            {
                // Once the field is set, later reads skip construction.
                if (_detectionDoublonEcritureGCCommand == null)
                {
                    // Registered as "DetectionDoublonEcritureGCCommand".
                    _detectionDoublonEcritureGCCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "DetectionDoublonEcritureGCCommand", typeof(CommandMenuManager), DetectionDoublonEcritureGCCommandExecuted);
                }
                // Returns the cached GC duplicate detection command.
                return _detectionDoublonEcritureGCCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande DetectionDoublonEcritureGCCommand
        /// </summary>
        private static void DetectionDoublonEcritureGCCommandExecuted(object commandParameter)
        {
            // Opens the GC duplicate search form with ShowDialog. It is a different proxy from the
            // DoublonEcriture form above.
            UIFormProxy<RechercheDoublonEcritureGCFormProxy>.Instance.ShowDialog();
        }
        #endregion DetectionDoublonEcritureGCCommand
        #region ChangerMotPasseCommand

        /// <summary>
        /// Déclaration de la commande ChangerMotPasseCommand
        /// </summary>
        public static ICommand ChangerMotPasseCommand { get; set; }

        #endregion ChangerMotPasseCommand
        #region RepublierConceptsCollaboratifHorsDossier

        /// <summary>
        /// Déclaration de la commande RepublierConceptsCollaboratifHorsDossier
        /// </summary>
        public static ICommand RepublierConceptsCollaboratifHorsDossierCommand { get; set; }

        #endregion RepublierConceptsCollaboratifHorsDossier
        #region PublicationDossierCollaboratifCommand
        /// <summary>
        /// Déclaration de la commande PublicationDossierCollaboratif
        /// </summary>
        public static ICommand PublicationDossierCollaboratifCommand { get; set; }

        #endregion PublicationDossierCollaboratifCommand


        #region EnvoyerCollaboratifCommand

        /// <summary>
        /// Déclaration de la commande EnvoyerCollaboratifCommand
        /// </summary>
        public static ICommand EnvoyerCollaboratifCommand { get; set; }

        #endregion EnvoyerCollaboratifCommand

        #region RecevoirCollaboratifCommand

        /// <summary>
        /// Déclaration de la commande RecevoirCollaboratifCommand
        /// </summary>
        public static ICommand RecevoirCollaboratifCommand { get; set; }

        #endregion RecevoirCollaboratifCommand

        #region PublierEtalonCollaboratifCommand

        /// <summary>
        /// Déclaration de la commande PublierEtalonCollaboratifCommand
        /// </summary>
        public static ICommand PublierEtalonCollaboratifCommand { get; set; }

        #endregion PublierEtalonCollaboratifCommand

        #region PublicationInterfaceParametrableCollaboratifCommand


        /// <summary>
        /// Déclaration de la commande PublicationInterfaceParametrableCollaboratifCommand
        /// </summary>
        public static ICommand PublicationInterfaceParametrableCollaboratifCommand { get; set; }

        #endregion PublicationInterfaceParametrableCollaboratifCommand

        #region PublicationTableauxBordCollaboratifCommand

        /// <summary>
        /// Déclaration de la commande PublicationTableauxBordCollaboratifCommand
        /// </summary>
        public static ICommand PublicationTableauxBordCollaboratifCommand { get; set; }

        #endregion PublicationTableauxBordCollaboratifCommand

        #region LoadTestsLaucnherCommand
        /// <summary>
        /// Déclaration de la commande LoadTestsLaucnherCommand
        /// </summary>
        public static ICommand LoadTestsLaucnherCommand
        {

            // Lazily builds the load-test launcher command.
            get
            {
                // The field checked and assigned here is the one spelled
                // _loadTestsLaucnherCommand.
                if (_loadTestsLaucnherCommand == null)
                {
                    // The registered name is spelled "LoadTestLauncherCommand", while the
                    // property, field and handler use "Laucnher". Renames must be applied to each
                    // spelling separately.
                    _loadTestsLaucnherCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "LoadTestLauncherCommand", typeof(CommandMenuManager), LoadTestLaucnherCommandExecuted);
                }
                // Returns the stored load-test command.
                return _loadTestsLaucnherCommand;
            }
        }

        /// <summary>
        ///  Actions pour la commande LoadTestsLaucnherCommand
        /// </summary>
        private static void LoadTestLaucnherCommandExecuted(object parameter)
        {
            // The load-test launcher opens with Show, and only after AskSavCode returns true.
            if (SavCodeForm.AskSavCode())
                UIFormProxy<LoadTestsLauncherFormProxy>.Instance.Show();
        }
        #endregion LoadTestsLaucnherCommand
        #region PublicationClientsAutonomesCommand
        /// <summary>
        /// Déclaration de la commande PublicationClientsAutonomesCommand
        /// </summary>
        public static ICommand PublicationClientsAutonomes
        {
            // Builds the command on first read. This property has no Command suffix in its name.
            get
            {
                // Construction is skipped once the publication field is assigned.
                if (_publicationClientsAutonomes == null)
                {
                    // Unlike the other getters, the handler is a lambda that discards
                    // commandParameter and calls a public parameterless method. Other code can
                    // therefore trigger the same publication without going through the command.
                    _publicationClientsAutonomes = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "PublicationClientsAutonomes", typeof(CommandMenuManager), commandParameter => PublicationClientsAutonomesExecuted());
                }
                // Returns the cached publication command.
                return _publicationClientsAutonomes;
            }
        }
  
        /// <summary>
        /// Actions pour la commande PublicationClientsAutonomesCommand
        /// </summary>
        public static void PublicationClientsAutonomesExecuted()
        {
            // Delegates to AfficheModaleSiDroitsOk on the platform publication proxy. The method
            // is public and takes no parameter, so it has the same effect whether it is called
            // directly or through the command.
            UIFormProxy<PublicationEtalonsPlateformeFormProxy>.Instance.AfficheModaleSiDroitsOk();
        }
        #endregion PublicationClientsAutonomesCommand

        #region RecalculerBalanceExerciceCommand
        /// <summary>
        /// Déclaration de la commande RecalculerBalanceExerciceCommand
        /// </summary>
        public static ICommand RecalculerBalanceExerciceCommand
        {
            // Lazily creates the exercise balance recalculation command.
            get
            {
                // Construction only while the recalculation field is null.
                if (_recalculerBalanceExerciceCommand == null)
                {
                    // Registered as "RecalculerBalanceExerciceCommand".
                    _recalculerBalanceExerciceCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "RecalculerBalanceExerciceCommand", typeof(CommandMenuManager), RecalculerBalanceExerciceCommandExecuted);
                }
                // Returns the stored recalculation command.
                return _recalculerBalanceExerciceCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande RecalculerBalanceExerciceCommand
        /// </summary>
        private static void RecalculerBalanceExerciceCommandExecuted(object commandParameter)
        {
            // Shows the balance recalculation form with ShowDialog and no code prompt.
            UIFormProxy<RecalculerBalanceExerciceFormProxy>.Instance.ShowDialog();
        }
        #endregion RecalculerBalanceExerciceCommand

        /// <summary>
        /// Déclaration de la commande ParamCaisseCategorieCommand
        /// </summary>
        public static ICommand ParamCaisseCategorieCommand
        {
            // Builds the cash-register category settings command on first access. It sits outside
            // any region.
            get
            {
                // The category field is filled once and reused afterwards.
                if (_paramCaisseCategorieCommand == null)
                {
                    // The registered name is "ParamCaisseCommand", shorter than the property name
                    // ParamCaisseCategorieCommand. Lookups by name must use the shorter string.
                    _paramCaisseCategorieCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "ParamCaisseCommand", typeof(CommandMenuManager), ParamCaisseCategorieCommandExecuted);
                }
                // Returns the cached category command.
                return _paramCaisseCategorieCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande ParamCaisseCategorieCommand
        /// </summary>
        private static void ParamCaisseCategorieCommandExecuted(object commandParameter)
        {
            // Opens the cash category entry form with Show.
            UIFormProxy<SaisieCategorieCaisseFormProxy>.Instance.Show();
        }


        #region ParametrageTortaliaCollaboratifCommand

        /// <summary>
        /// Déclaration de la commande ParametrageTortaliaCollaboratifCommand
        /// </summary>
        public static ICommand ParametrageTortaliaCollaboratifCommand
        {
            // Lazily creates the collaborative settings command.
            get
            {
                // Construction runs only while the settings field is empty.
                if (_parametrageTortaliaCollaboratifCommand == null)
                {
                    // Registered as "ParametrageTortaliaCollaboratifCommand". The form the handler
                    // opens carries a different name in its type.
                    _parametrageTortaliaCollaboratifCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                        "ParametrageTortaliaCollaboratifCommand", typeof(CommandMenuManager), ParametrageTortaliaCollaboratifCommandExecuted);
                }
                // Returns the stored settings command.
                return _parametrageTortaliaCollaboratifCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande ParametrageTortaliaCollaboratifCommand
        /// </summary>
        private static void ParametrageTortaliaCollaboratifCommandExecuted(object commandParameter)
        {
            // Opens the SaisieParametrageBellatroCollaboratifUIFormProxy form with ShowDialog. Its
            // type name differs from the Tortalia names used by the command, so searches on one
            // name will not find the other.
            UIFormProxy<SaisieParametrageBellatroCollaboratifUIFormProxy>.Instance.ShowDialog();
        }
        #endregion ParametrageTortaliaCollaboratifCommand

        #region ParamCaisseModeReglementCommand

        /// <summary>
        /// Déclaration de la commande ParamCaisseModeReglementCommand
        /// </summary>
        public static ICommand ParamCaisseModeReglementCommand
        {
            // Builds the payment-method settings command on first read. Its backing field starts
            // with an uppercase letter after the underscore.
            get
            {
                // The null test reads _ParamCaisseModeReglementCommand, the same field assigned
                // and returned below.
                if (_ParamCaisseModeReglementCommand == null)
                {
                    // Registered as "ParamCaisseModeReglementCommand".
                    _ParamCaisseModeReglementCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "ParamCaisseModeReglementCommand", typeof(CommandMenuManager), ParamCaisseModeReglementCommandExecuted);
                }
                // Returns the cached payment-method command.
                return _ParamCaisseModeReglementCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande ParamCaisseModeReglementCommand
        /// </summary>
        private static void ParamCaisseModeReglementCommandExecuted(object commandParameter)
        {
            // Opens the payment-method settings form with Show.
            UIFormProxy<SaisieParametreCaisseModeReglementFormProxy>.Instance.Show();
        }
        #endregion ParamCaisseModeReglementCommand
        /// <summary>
        /// Déclaration de la commande ParametragePublicationFichiersCommand
        /// </summary>
        public static ICommand ParametragePublicationFichiersCommand
        {
            // Lazily creates the file-publication settings command, outside any region.
            get
            {
                // The publication-settings field is assigned on first access only.
                if (_parametragePublicationFichiersCommand == null)
                {
                    // Registered as "ParametragePublicationFichiersCommand".
                    _parametragePublicationFichiersCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "ParametragePublicationFichiersCommand", typeof(CommandMenuManager), ParametragePublicationFichiersCommandExecuted);
                }
                // Returns the stored file-publication command.
                return _parametragePublicationFichiersCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande ParametragePublicationFichiersCommand
        /// </summary>
        private static void ParametragePublicationFichiersCommandExecuted(object commandParameter)
        {
            // Opens the file-publication settings form with Show and no code prompt.
            UIFormProxy<SaisieParamPublicationFichiersFormProxy>.Instance.Show();
        }

        #region CreerBaseIndiv
        /// <summary>
        /// Déclaration de la commande CreerBaseIndiv
        /// </summary>
        public static ICommand CreerBaseIndiv { get; set; }

        #endregion CreerBaseIndiv
        #region ExporterStatistiquesEcrituresCommand

        /// <summary>
        /// Déclaration de la commande ExporterStatistiquesEcrituresCommand
        /// </summary>
        public static ICommand ExporterStatistiquesEcrituresCommand { get; set; }

        #endregion ExporterStatistiquesEcrituresCommand
        #region RecupererCommentaireClientCommand

        /// <summary>
        /// Déclaration de la commande RecupererCommentaireClientCommand
        /// </summary>
        public static ICommand RecupererCommentaireClientCommand { get; set; }

        #endregion RecupererCommentaireClientCommand
        #region MiseAJourLicencePartenaireCommand

        /// <summary>
        /// Déclaration de la commande MiseAJourLicencePartenaireCommand
        /// </summary>
        public static ICommand MiseAJourLicencePartenaireCommand { get; set; }

        #endregion MiseAJourLicencePartenaireCommand

        #region HistoriqueConnexionCommand
        /// <summary>
        /// Déclaration de la commande HistoriqueConnexionCommand
        /// </summary>
        public static ICommand HistoriqueConnexionCommand
        {
            // Builds the connection-history command on first access.
            get
            {
                // Construction is skipped once the history field is set.
                if (_historiqueConnexionCommand == null)
                {
                    // Registered as "HistoriqueConnexion", without the Command suffix.
                    _historiqueConnexionCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "HistoriqueConnexion", typeof(CommandMenuManager), HistoriqueConnexionCommandExecuted);
                }
                // Returns the cached connection-history command.
                return _historiqueConnexionCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande HistoriqueConnexionCommand
        /// </summary>
        private static void HistoriqueConnexionCommandExecuted(object commandParameter)
        {
            // Opens the connection-history consultation form with Show.
            UIFormProxy<ConsultationHistoriqueConnexionFormProxy>.Instance.Show();
        }
        #endregion HistoriqueConnexionCommand

        #region LiaisonTortaliaVersCollaboratifCommand
        /// <summary>
        /// Déclaration de la commande LiaisonTortaliaVersCollaboratifCommand
        /// </summary>
        public static ICommand LiaisonTortaliaVersCollaboratifCommand { get; set; }

        #endregion LiaisonTortaliaVersCollaboratifCommand

        #region MigrationImmobilisationsVersWebCommand
        /// <summary>
        /// Déclaration de la commande MigrationImmobilisationsVersWebCommand
        /// </summary>
        public static ICommand MigrationImmobilisationsVersWebCommand { get; set; }

        #endregion MigrationImmobilisationsVersWebCommand

        #region TransfertEcrituresImmobilisationsWebCommand

        /// <summary>
        /// Déclaration de la commande TransfertEcrituresImmobilisationsWebCommand
        /// </summary>
        public static ICommand TransfertEcrituresImmobilisationsWebCommand { get; set; }

        #endregion TransfertEcrituresImmobilisationsWebCommand
        #region ReintegrationImmobilisationsWebCommand
        /// <summary>
        /// Déclaration de la commande ReintegrationImmobilisationsWebCommand
        /// </summary>
        public static ICommand ReintegrationImmobilisationsWebCommand { get; set; }

        #endregion ReintegrationImmobilisationsWebCommand
        #region MigrationTbbDomaineCommand

        /// <summary>
        /// Déclaration de la commande MigrationTbbDomaineCommand
        /// </summary>
        public static ICommand MigrationTbbDomaineCommand { get; set; }

        #endregion MigrationTbbDomaineCommand
        #region MigrationTbbDossierCommand

        /// <summary>
        /// Déclaration de la commande MigrationTbbDossierCommand
        /// </summary>
        public static ICommand MigrationTbbDossierCommand { get; set; }

        #endregion MigrationTbbDossierCommand

        #region MesBanquesCommand

        /// <summary>
        /// Déclaration de la commande MesBanquesCommand
        /// </summary>
        public static ICommand MesBanquesCommand { get; set; }

        #endregion MesBanquesCommand
        #region CockpitCommand

        /// <summary>
        /// Déclaration de la commande CockpitCommand
        /// </summary>
        public static ICommand CockpitCommand { get; set; }

        #endregion CockpitCommand
        #region TableauDeBordParametrageCommand

        /// <summary>
        /// Déclaration de la commande TableauDeBordParametrageCommand
        /// </summary>
        public static ICommand TableauDeBordParametrageCommand { get; set; }

        #endregion TableauDeBordParametrageCommand
        #region TableauDeBordUtilisationCommand

        /// <summary>
        /// Déclaration de la commande TableauDeBordUtilisationCommand
        /// </summary>
        public static ICommand TableauDeBordUtilisationCommand { get; set; }

        #endregion TableauDeBordUtilisationCommand
        #region OutilDebugSynchroCollaborativeCommand
        /// <summary>
        /// Déclaration de la commande OutilDebugSynchroCollaborative
        /// </summary>
        public static ICommand OutilDebugSynchroCollaborativeCommand { get; set; }

        #endregion OutilDebugSynchroCollaborativeCommand
        #region DAS2Command

        /// <summary>
        /// Déclaration de la commande DAS2Command
        /// </summary>
        public static ICommand DAS2Command { get; set; }

        #endregion DAS2Command
        #region DocumentBannetteCommand

        /// <summary>
        /// Déclaration de la commande DocumentBannetteCommand
        /// </summary>
        public static ICommand DocumentBannetteCommand { get; set; }

        #endregion DocumentBannetteCommand

        #region ParametrageMesBanquesCommand

        /// <summary>
        /// Déclaration de la commande ParametrageMesBanquesCommand
        /// </summary>
        public static ICommand ParametrageMesBanquesCommand
        {
            // Lazily creates the bank settings command.
            get
            {
                // The bank settings field is null until this getter first runs.
                if (_parametrageMesBanquesCommand == null)
                {
                    // Registered as "ParametrageMesBanquesCommand".
                    _parametrageMesBanquesCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "ParametrageMesBanquesCommand", typeof(CommandMenuManager), ParametrageMesBanquesCommandExecuted);
                }
                // Returns the stored bank settings command.
                return _parametrageMesBanquesCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande ParametrageMesBanquesCommand
        /// </summary>
        private static void ParametrageMesBanquesCommandExecuted(object commandParamater)
        {
            // The bank settings form opens with Show only when AskSavCode returns true.
            if (SavCodeForm.AskSavCode())
                UIFormProxy<ParametrageMesBanquesUIFormProxy>.Instance.Show();
        }
        #endregion ParametrageMesBanquesCommand
        #region SuggererEvolutionsCommand

        /// <summary>
        ///Déclaration de la commande SuggererEvolutionsCommand
        /// </summary>
        public static ICommand SuggererEvolutionsCommand { get; set; }

        #endregion SuggererEvolutionsCommand


        #region SuppressionExercicesCommand
        /// <summary>
        ///Déclaration de la commande SuppressionExercicesCommand
        /// </summary>
        public static ICommand SuppressionExercicesCommand { get; set; }

        #endregion SuppressionExercicesCommand

        #region SuppressionExercicesDossierCommand
        /// <summary>
        ///Déclaration de la commande SuppressionExercicesDossierCommand
        /// </summary>
        public static ICommand SuppressionExercicesDossierCommand { get; set; }
        #endregion SuppressionExercicesDossierCommand

        #region OuvrirPageWebBlocNotes
        /// <summary>
        ///Déclaration de la commande OuvrirPageWebBlocNotes
        /// </summary>
        public static ICommand OuvrirPageWebBlocNotesCommand { get; set; }
        #endregion OuvrirPageWebBlocNotes

        #region FusionnerDoublonsCoordonneesBancairesCommand
        /// <summary>
        /// Déclaration de la commande FusionnerDoublonsCoordonneesBancairesCommand
        /// </summary>
        public static ICommand FusionnerDoublonsCoordonneesBancairesCommand
        {
            // Builds the command that merges duplicate bank details on first read.
            get
            {
                // Construction runs only while the merge field is empty.
                if (_fusionnerDoublonsCoordonneesBancairesCommand == null)
                {
                    // Registered as "FusionnerDoublonsCoordonneesBancairesCommand".
                    _fusionnerDoublonsCoordonneesBancairesCommand = new Lanlavik.Windows.Input.UIDelegateCommand(
                    "FusionnerDoublonsCoordonneesBancairesCommand", typeof(CommandMenuManager), FusionnerDoublonsCoordonneesBancairesCommandExecuted);
                }
                // Returns the cached merge command.
                return _fusionnerDoublonsCoordonneesBancairesCommand;
            }
        }

        /// <summary>
        /// Actions pour la commande FusionnerDoublonsCoordonneesBancairesCommand
        /// </summary>
        private static void FusionnerDoublonsCoordonneesBancairesCommandExecuted(object commandParameter)
        {
            // The merge starts behind the SAV code prompt. When AskSavCode returns false, nothing
            // inside the braces runs.
            if (SavCodeForm.AskSavCode())
            {
                // The form opened is the bank account consultation proxy, not one named after
                // merging. The duplicate merge is reached through that consultation screen.
                UIFormProxy<ConsultationCompteBancaireFormProxy>.Instance.Show();
            }
        }
        #endregion FusionnerDoublonsCoordonneesBancairesCommand
    }
}
