/*
 * Exposes a set of static toolbar commands, each created on first read of its property, cached in
 * a static field, and bound to a handler that opens one screen through that screen's proxy
 * singleton. The constructor publishes the object under the static Instance property before
 * loading its XAML-defined content. Every command is a UIDelegateCommand built from its own
 * property name, this type and its handler. Most handlers ignore their argument. The launcher
 * command instead treats its argument as a resource key, and the declaration command passes its
 * argument straight to the form.
 */
using System;




using System.Globalization;

using System.Windows.Input;

using Lanlavik.Compta.Common.ApplicationParametree.Administrer;

using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

using Lanlavik.Compta.Common.Menus;

using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations;

using Lanlavik.Windows;

using Lanlavik.Windows.Input;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.UIContracts.Menus
{
    public sealed partial class ToolBarActionBrameRio : ToolBarRootAction
    {
        /// <summary>
        /// Instance is assigned before InitializeComponent, so code run while the XAML content
        /// loads can already reach this object through Instance. Each new construction overwrites
        /// it, so it always refers to the most recently built toolbar.
        /// </summary>
        public ToolBarActionBrameRio()
        {
            Instance = this;
            this.InitializeComponent();
        }

        /// <summary>
        /// Static and set only by the constructor, so it stays null until a toolbar has been
        /// constructed.
        /// </summary>
        public static ToolBarActionBrameRio Instance { get; private set; }

        /// <summary>
        /// The getter builds the command only while the backing field is null and returns that same
        /// object on every later read, so every binding shares one command. The name string passed
        /// in matches the property name.
        /// </summary>
        public static ICommand ParamEFDonneeDefinitionCommand
        {
            get
            {
                if (_paramEFDonneeDefinitionCommand == null)
                {
                    _paramEFDonneeDefinitionCommand = new UIDelegateCommand(
                        "ParamEFDonneeDefinitionCommand", typeof(ToolBarActionBrameRio), ParamEFDonneeDefinitionCommandExecuted);
                }
                return _paramEFDonneeDefinitionCommand;
            }
        }
        /// <summary>
        /// The sender argument is ignored; the handler only calls Show on the data-definition
        /// administration proxy's shared Instance.
        /// </summary>
        static void ParamEFDonneeDefinitionCommandExecuted(object sender)
        {
        	DonneeDefinitionAdministrerFormProxy.Instance.Show();
        }
        
        /// <summary>
        /// Null until ParamEFDonneeDefinitionCommand is first read; the getter never sets it again
        /// afterwards.
        /// </summary>
        static ICommand _paramEFDonneeDefinitionCommand;

        /// <summary>
        /// Same create-once pattern as above, with its own name string and handler.
        /// </summary>
        public static ICommand ParamEFValoriserListeCommand
        {
            get
            {
                if (_paramEFValoriserListeCommand == null)
                {
                    _paramEFValoriserListeCommand = new UIDelegateCommand(
                        "ParamEFValoriserListeCommand", typeof(ToolBarActionBrameRio), ParamEFValoriserListeCommandExecuted);
                }
                return _paramEFValoriserListeCommand;
            }
        }
        /// <summary>
        /// Ignores its argument and calls Show on the list-valuation proxy's shared Instance.
        /// </summary>
        static void ParamEFValoriserListeCommandExecuted(object sender)
        {
        	ValoriserListeFormProxy.Instance.Show();
        }
        
        static ICommand _paramEFValoriserListeCommand;

        public static ICommand ParamEFListeProcessusCommand
        {
            get
            {
                if (_paramEFListeProcessusCommand == null)
                {
                    _paramEFListeProcessusCommand = new UIDelegateCommand(
                        "ParamEFListeProcessusCommand", typeof(ToolBarActionBrameRio), ParamEFListeProcessusCommandExecuted);
                }
                return _paramEFListeProcessusCommand;
            }
        }
        /// <summary>
        /// Ignores its argument and calls Show on the process administration proxy.
        /// </summary>
        static void ParamEFListeProcessusCommandExecuted(object sender)
        {
        	ProcessusAdministrerFormProxy.Instance.Show();
        }
        
        static ICommand _paramEFListeProcessusCommand;

        public static ICommand ParametrageFormesCommand
        {
            get
            {
                if (_parametrageFormesCommand == null)
                {
                    _parametrageFormesCommand = new UIDelegateCommand(
                        "ParametrageFormesCommand", typeof(ToolBarActionBrameRio), ParametrageFormesCommandExecuted);
                }
                return _parametrageFormesCommand;
            }
        }
        /// <summary>
        /// Ignores its argument and calls Show on the form-consultation proxy.
        /// </summary>
        static void ParametrageFormesCommandExecuted(object sender)
        {
            ConsultationFormeFormProxy.Instance.Show();
        }
        
        static ICommand _parametrageFormesCommand;

        public static ICommand ParametrageEtatsCommand
        {
            get
            {
                if (_ParametrageEtatsCommand == null)
                {
                    _ParametrageEtatsCommand = new UIDelegateCommand(
                        "ParametrageEtatsCommand", typeof(ToolBarActionBrameRio), ParametrageEtatsCommandExecuted);
                }
                return _ParametrageEtatsCommand;
            }
        }
        /// <summary>
        /// Ignores its argument and calls Show on the report-consultation proxy.
        /// </summary>
        static void ParametrageEtatsCommandExecuted(object sender)
        {
            ConsultationEtatFormProxy.Instance.Show();
        }
        
        /// <summary>
        /// Backing field for ParametrageEtatsCommand, filled on the first read of that property.
        /// </summary>
        static ICommand _ParametrageEtatsCommand;

        public static ICommand SauvegardeGECommand
        {
            get
            {
                if (_sauvegardeGECommand == null)
                {
                    _sauvegardeGECommand = new UIDelegateCommand(
                        "SauvegardeGECommand", typeof(ToolBarActionBrameRio), SauvegardeGECommandExecuted);
                }
                return _sauvegardeGECommand;
            }
        }
        /// <summary>
        /// The backup, restore and history commands that follow each call Show on their own proxy,
        /// with no shared state between them.
        /// </summary>
        static void SauvegardeGECommandExecuted(object sender)
        {
            SauvegardeGEFormProxy.Instance.Show();
        }
        
        static ICommand _sauvegardeGECommand;

        public static ICommand RemonteeSauvegardeGECommand
        {
            get
            {
                if (_remonteeSauvegardeGECommand == null)
                {
                    _remonteeSauvegardeGECommand = new UIDelegateCommand(
                        "RemonteeSauvegardeGECommand", typeof(ToolBarActionBrameRio), RemonteeSauvegardeGECommandExecuted);
                }
                return _remonteeSauvegardeGECommand;
            }
        }
        /// <summary>
        /// Opens the restore screen through its proxy, independently of the backup command above.
        /// </summary>
        static void RemonteeSauvegardeGECommandExecuted(object sender)
        {
            RemonteeSauvegardeGEFormProxy.Instance.Show();
        }
        
        static ICommand _remonteeSauvegardeGECommand;

        public static ICommand HistoriqueSauvegardeGECommand
        {
            get
            {
                if (_historiqueSauvegardeGECommand == null)
                {
                    _historiqueSauvegardeGECommand = new UIDelegateCommand(
                        "HistoriqueSauvegardeGECommand", typeof(ToolBarActionBrameRio), HistoriqueSauvegardeGECommandExecuted);
                }
                return _historiqueSauvegardeGECommand;
            }
        }
        /// <summary>
        /// Opens the backup history screen through its proxy.
        /// </summary>
        static void HistoriqueSauvegardeGECommandExecuted(object sender)
        {
            HistoriqueSauvegardeGEFormProxy.Instance.Show();
        }
        
        static ICommand _historiqueSauvegardeGECommand;

        public static ICommand ParamEFDevelopperApplicationCommand
        {
            get
            {
                if (_paramEFDevelopperApplicationCommand == null)
                {
                    _paramEFDevelopperApplicationCommand = new UIDelegateCommand(
                        "ParamEFDevelopperApplicationCommand", typeof(ToolBarActionBrameRio), ParamEFDevelopperApplicationCommandExecuted);
                }
                return _paramEFDevelopperApplicationCommand;
            }
        }
        /// <summary>
        /// Ignores its argument and calls Show on the application-development proxy.
        /// </summary>
        static void ParamEFDevelopperApplicationCommandExecuted(object sender)
        {
        	DevelopperApplicationFormProxy.Instance.Show();
        }
        
        static ICommand _paramEFDevelopperApplicationCommand;
        
        public static ICommand ParamEFPreferenceUtilisateurCommand
        {
            get
            {
                if (_paramEFPreferenceUtilisateurCommand == null)
                {
                    _paramEFPreferenceUtilisateurCommand = new UIDelegateCommand(
                        "ParamEFPreferenceUtilisateurCommand",
                        typeof(ToolBarActionBrameRio),
                        ParamEFPreferenceUtilisateurCommandExecuted);
                }
                return _paramEFPreferenceUtilisateurCommand;
            }
        }
        /// <summary>
        /// Ignores its argument and calls Show on the display-settings proxy.
        /// </summary>
        static void ParamEFPreferenceUtilisateurCommandExecuted(object sender)
        {
        	ParametrerAffichageFormProxy.Instance.Show();
        }

        static ICommand _paramEFPreferenceUtilisateurCommand;

        public static ICommand ParamEFVersionnerEtLivrerCommand
        {
            get
            {
                if (_paramEFVersionnerEtLivrerCommand == null)
                {
                    _paramEFVersionnerEtLivrerCommand = new UIDelegateCommand(
                        "ParamEFVersionnerEtLivrerCommand", typeof(ToolBarActionBrameRio), ParamEFVersionnerEtLivrerCommandExecuted);
                }
                return _paramEFVersionnerEtLivrerCommand;
            }
        }
        /// <summary>
        /// Ignores its argument and calls Show on the version-list proxy.
        /// </summary>
        static void ParamEFVersionnerEtLivrerCommandExecuted(object sender)
        {
        	ListeVersionsFormProxy.Instance.Show();
        }
        
        static ICommand _paramEFVersionnerEtLivrerCommand;

        public static ICommand ParamEFVerifierParametrageCommand
        {
            get
            {
                if (_paramEFVerifierParametrageCommand == null)
                {
                    _paramEFVerifierParametrageCommand = new UIDelegateCommand(
                        "ParamEFVerifierParametrageCommand",
                        typeof(ToolBarActionBrameRio),
                        ParamEFVerifierParametrageCommandExecuted);
                }
                return _paramEFVerifierParametrageCommand;
            }
        }
        /// <summary>
        /// Unlike most handlers here, this one calls ShowDialog instead of Show and passes
        /// DialogHostButton.OK as the button option.
        /// </summary>
        static void ParamEFVerifierParametrageCommandExecuted(object sender)
        {
        	VerificationParametrageFormProxy.Instance.ShowDialog(DialogHostButton.OK);
        }
        
        static ICommand _paramEFVerifierParametrageCommand;
        
        public static ICommand OuvrirPreferenceApplicationCommand
        {
            get
            {
                if (_ouvrirPreferenceApplicationCommand == null)
                {
                    _ouvrirPreferenceApplicationCommand = new UIDelegateCommand(
                        "OuvrirPreferenceApplicationCommand",
                        typeof(ToolBarActionBrameRio),
                        OuvrirPreferenceApplicationCommandExecuted);
                }
                return _ouvrirPreferenceApplicationCommand;
            }
        }
        /// <summary>
        /// Goes through the static MenuParametreManager.OuvrirEcranPreferenceEtalon instead of a
        /// form proxy.
        /// </summary>
        static void OuvrirPreferenceApplicationCommandExecuted(object sender)
        {
        	Lanlavik.Compta.Common.Menus.MenuParametreManager.OuvrirEcranPreferenceEtalon();
        }
        
        static ICommand _ouvrirPreferenceApplicationCommand;

        public static ICommand ParamEFRechercherParametrageCommand
        {
            get
            {
                if (_paramEFRechercherParametrageCommand == null)
                {
                    _paramEFRechercherParametrageCommand = new UIDelegateCommand(
                        "ParamEFRechercherParametrageCommand", typeof(ToolBarActionBrameRio), ParamEFRechercherParametrageCommandExecuted);
                }
                return _paramEFRechercherParametrageCommand;
            }
        }
        /// <summary>
        /// Ignores its argument and calls Show on the parameter-search proxy.
        /// </summary>
        static void ParamEFRechercherParametrageCommandExecuted(object sender)
        {
            RechercherParametrageFormProxy.Instance.Show();
        }
        
        static ICommand _paramEFRechercherParametrageCommand;

        public static ICommand ParamEFAfficherLanceurCommand
        {
            get
            {
                if (_paramEFAfficherLanceurCommand == null)
                {
                    _paramEFAfficherLanceurCommand = new UIDelegateCommand(
                        "ParamEFAfficherLanceurCommand", typeof(ToolBarActionBrameRio), ParamEFAfficherLanceurCommandExecuted);
                }
                return _paramEFAfficherLanceurCommand;
            }
        }
        /// <summary>
        /// The command parameter is used as a resource key whose text must parse as a Guid. If the
        /// parameter is not a string, "e as string" gives null before the lookup. If the looked-up
        /// text does not parse, TryParse returns false and the handler does nothing.
        /// </summary>
        static void ParamEFAfficherLanceurCommandExecuted(object e)
        {
            Guid id = Guid.Empty;

            // TryParse accepts the usual Guid text forms, for example
            // "1b4e28ba-2fa1-11d2-883f-0016d3cca427", with or without braces.
            if (Guid.TryParse(ApplicationResources.Instance.GetString(e as string), out id))
            {
                // GetShowCommand(id) returns the command tied to that identifier, which then runs
                // with a new Menu carrying the same id and a localized title. The title key is a
                // fixed prefix plus the Guid in upper case. Guid.ToString() gives lower-case
                // hyphenated text, so the example above becomes the suffix
                // "1B4E28BA-2FA1-11D2-883F-0016D3CCA427". The invariant culture keeps that
                // upper-casing the same whatever the current culture is.
                Lanlavik.Compta.Common.ApplicationParametree.Lanceur.LanceurApplicationParametreeFormProxy.Instance.GetShowCommand(id).Execute(
                    new Menu() { Id = id, Titre = ApplicationResources.Instance.GetString("ApplicationParametree.Lanceur.LanceurApplicationParametreeForm.MenuId_" + id.ToString().ToUpper(CultureInfo.InvariantCulture)) });
            }
        }

        /// <summary>
        /// Backing field for the launcher command; one command serves every launcher, because the
        /// target comes from the parameter at execution time.
        /// </summary>
        static ICommand _paramEFAfficherLanceurCommand;

        public static ICommand ConsultationDeclarationCommand
        {
            get
            {
                if (_consultationDeclarationCommand == null)
                {
                    _consultationDeclarationCommand = new UIDelegateCommand(
                        "ConsultationDeclarationCommand", typeof(ToolBarActionBrameRio), ConsultationDeclarationCommandExecuted);
                }
                return _consultationDeclarationCommand;
            }
        }
        /// <summary>
        /// Unlike the other Show handlers, this one passes the command parameter through, so the
        /// caller decides what the declaration screen receives.
        /// </summary>
        static void ConsultationDeclarationCommandExecuted(object e)
        {
            ConsultationDeclarationFormProxy.Instance.Show(e);
        }
        
        static ICommand _consultationDeclarationCommand;

        public static ICommand EntreeDonneesParametreesCommand
        {
            get
            {
                if (_entreeDonneesParametreesCommand == null)
                {
                    _entreeDonneesParametreesCommand = new UIDelegateCommand(
                        "EntreeDonneesParametreesCommand", typeof(ToolBarActionBrameRio), EntreeDonneesParametreesCommandExecuted);
                }
                return _entreeDonneesParametreesCommand;
            }
        }
        /// <summary>
        /// Opens the parameterized data-entry screen with ShowDialog and no arguments.
        /// </summary>
        static void EntreeDonneesParametreesCommandExecuted(object sender)
        {
            EntreeDonneesParametreesFormProxy.Instance.ShowDialog();
        }
        
        static ICommand _entreeDonneesParametreesCommand;

        public static ICommand ListeSurchargeFormulesCommand
        {
            get
            {
                if (_listeSurchargeFormulesCommand == null)
                {
                    _listeSurchargeFormulesCommand = new UIDelegateCommand(
                        "ListeSurchargeFormulesCommand", typeof(ToolBarActionBrameRio), ListeSurchargeFormulesCommandExecuted);
                }
                return _listeSurchargeFormulesCommand;
            }
        }
        /// <summary>
        /// Ignores its argument and calls Show on the proxy for the list of file-level formula
        /// overrides.
        /// </summary>
        static void ListeSurchargeFormulesCommandExecuted(object sender)
        {
            ListeSurchargeParametrageDossierFormProxy.Instance.Show();
        }
        
        /// <summary>
        /// Backing field for ListeSurchargeFormulesCommand, created on the first read of that
        /// property.
        /// </summary>
        static ICommand _listeSurchargeFormulesCommand;
    }
}
