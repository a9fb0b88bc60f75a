/*
 * Exposes the ribbon commands of the display, exchange, and tools and administration menus as
 * static ICommand properties of CommandMenuManager. Most properties build a UIDelegateCommand on
 * first read, store it in a static field and return that instance afterwards. The command's action
 * drops its parameter and calls a private Executed method. Those methods mostly pass a menu key to
 * MenuDelphi.Executer, open a form proxy modally with ShowDialog or modelessly with Show, start a
 * wizard with a caller type, or switch a composite ribbon feature on through
 * FunctionManagerHelper. Six properties are plain auto-properties that other code must assign
 * before they do anything.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables;
using Lanlavik.Compta.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.Ged;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Utilitaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ;
using static Lanlavik.Windows.DialogBox;
using System.Resources;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste;

namespace Lanlavik.Compta.Menus
{
    public static partial class CommandMenuManager
    {
        #region Menu Affichages - Ruban
        /// <summary>
        /// Each ribbon command is built lazily on first read of its property and then cached in its
        /// static backing field, so every binding to the property shares one command instance for
        /// the life of the process. The first read must happen on the UI thread, since the null
        /// check is not locked.
        /// </summary>
        public static ICommand ParamSvgGedCommand
        {
            // Reads after the first one find the field already set and return the cached instance
            // without building anything. This is what makes every ribbon binding to this property
            // share one command.
            get
            {
                // The null test is not locked. The field is assigned only after the
                // UIDelegateCommand constructor returns, so if construction throws, the field
                // stays null and the next read tries again.
                if (_paramSvgGedCommand == null)
                {
                    // The name string equals the property name, and the owner type is
                    // CommandMenuManager. The lambda discards commandParameter, so a
                    // CommandParameter bound on the ribbon button has no effect on what runs. The
                    // empty gesture array attaches no input gestures to the command.
                    _paramSvgGedCommand = new UIDelegateCommand("ParamSvgGedCommand",
                                                           typeof(CommandMenuManager),
                                                           new Action<object>((commandParameter) =>
                                                               ParamSvgGedCommandExecuted()),
                                                           new IExtendedInputGesture[] { }
                        );
                }
                return _paramSvgGedCommand;
            }
        }
        /// <summary>
        /// Runs the "miParametrerSvgGed" entry of the embedded module's menu. The key must match a
        /// menu item name there exactly, and the empty second argument is passed as is.
        /// </summary>
        private static void ParamSvgGedCommandExecuted()
        {
            MenuDelphi.Executer("miParametrerSvgGed", "");
        }
        /// <summary>
        /// Built and cached like ParamSvgGedCommand. Reading the property is what creates the
        /// command, so no instance exists until a binding or some code reads it.
        /// </summary>
        public static ICommand ParamTBordCommand
        {
            get
            {
                if (_paramTBordCommand == null)
                {
                    // Same four constructor arguments as above, only laid out with leading commas:
                    // the name, the owner type, an action that ignores its parameter, and no
                    // gestures.
                    _paramTBordCommand = new UIDelegateCommand("ParamTBordCommand"
                                                           , typeof(CommandMenuManager)
                                                           , new Action<object>((commandParameter) =>
                                                               ParamTBordCommandExecuted())
                                                           , new IExtendedInputGesture[] { }
                        );
                }
                return _paramTBordCommand;
            }
        }
        /// <summary>
        /// Runs the miParamTBord menu entry through MenuDelphi.Executer with an empty second
        /// argument. The method adds no checks or handling of its own, so an exception thrown by
        /// Executer propagates out of it to the caller.
        /// </summary>
        private static void ParamTBordCommandExecuted()
        {
            MenuDelphi.Executer("miParamTBord", "");
        }
        #endregion

        #region Menu Echanges - Ruban
        /// <summary>
        /// Exchange region. Its commands split between MenuDelphi menu keys and direct calls to
        /// wizard or form proxies, but the getter pattern is identical for both kinds.
        /// </summary>
        public static ICommand InterfaceSBalanceCommand
        {
            get
            {
                if (_interfaceSBalanceCommand == null)
                {
                    // The owner type passed here, typeof(CommandMenuManager), is the same for
                    // every lazily built command in this class.
                    _interfaceSBalanceCommand = new UIDelegateCommand("InterfaceSBalanceCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                InterfaceSBalanceCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _interfaceSBalanceCommand;
            }
        }

        /// <summary>
        /// Forwards the miInterfaceSBalance key. As with every Executer call here, this key string
        /// is the only link between the command and the menu entry it runs, so it must be copied
        /// exactly.
        /// </summary>
        private static void InterfaceSBalanceCommandExecuted()
        {
            MenuDelphi.Executer("miInterfaceSBalance", "");
        }

        /// <summary>
        /// Unlike InterfaceSBalanceCommand and InterfaceSGenEtatCommand, its Executed method calls
        /// a wizard proxy directly rather than MenuDelphi.Executer.
        /// </summary>
        public static ICommand InterfaceSortieEcritureCommand
        {
            get
            {
                if (_interfaceSortieEcritureCommand == null)
                {
                    _interfaceSortieEcritureCommand = new UIDelegateCommand("InterfaceSortieEcritureCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                InterfaceSortieEcritureCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _interfaceSortieEcritureCommand;
            }
        }

        /// <summary>
        /// Opens the provider-exchange send wizard. The caller type MenuEchange tells the wizard it
        /// was started from the exchange menu.
        /// </summary>
        private static void InterfaceSortieEcritureCommandExecuted()
        {
            // The proxy is reached through its static Instance. Nothing is read back from
            // LancerAssistantEnvoi, so this command's work ends when that call returns.
            AssistantEnvoiEchangePrestFormProxy.Instance.LancerAssistantEnvoi(TypeAppelantEchange.MenuEchange);
        }

        /// <summary>
        /// Outbound consolidation command. It shares the send wizard with
        /// InterfaceSortieEcritureCommand and differs only in the caller value its Executed method
        /// passes.
        /// </summary>
        public static ICommand ConsolidationSortieCommand
        {
            get
            {
                if (_consolidationSortieCommand == null)
                {
                    _consolidationSortieCommand = new UIDelegateCommand("ConsolidationSortieCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                ConsolidationSortieCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _consolidationSortieCommand;
            }
        }

        /// <summary>
        /// Uses the same send wizard as the entry export, with the caller type set to
        /// MenuConsolidation instead. Keep the two caller values distinct, because the wizard only
        /// knows its caller through them.
        /// </summary>
        private static void ConsolidationSortieCommandExecuted()
        {
            AssistantEnvoiEchangePrestFormProxy.Instance.LancerAssistantEnvoi(TypeAppelantEchange.MenuConsolidation);
        }

        /// <summary>
        /// Inbound consolidation command, built lazily like the rest, with its own backing field.
        /// </summary>
        public static ICommand ConsolidationEntreeCommand
        {
            get
            {
                if (_consolidationEntreeCommand == null)
                {
                    _consolidationEntreeCommand = new UIDelegateCommand("ConsolidationEntreeCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                ConsolidationEntreeCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _consolidationEntreeCommand;
            }
        }

        /// <summary>
        /// Opens the manual reception wizard with the MenuConsolidationAssistant caller type. This
        /// is the inbound side of the consolidation commands.
        /// </summary>
        private static void ConsolidationEntreeCommandExecuted()
        {
            // Uses the reception proxy, while both outbound commands above use the send proxy. Its
            // caller value MenuConsolidationAssistant is a third TypeAppelantEchange value,
            // separate from MenuEchange and MenuConsolidation.
            AssistantReceptionEchangePrestFormProxy.Instance.LancerReceptionManuelle(TypeAppelantEchange.MenuConsolidationAssistant);
        }

        /// <summary>
        /// Lazy command whose action runs the miFormatGenerateur menu key.
        /// </summary>
        public static ICommand InterfaceSGenEtatCommand
        {
            get
            {
                if (_interfaceSGenEtatCommand == null)
                {
                    _interfaceSGenEtatCommand = new UIDelegateCommand("InterfaceSGenEtatCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                InterfaceSGenEtatCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _interfaceSGenEtatCommand;
            }
        }

        /// <summary>
        /// The key miFormatGenerateur does not echo the property name. When tracing which menu
        /// entry this command runs, follow the key string rather than the name InterfaceSGenEtat.
        /// </summary>
        private static void InterfaceSGenEtatCommandExecuted()
        {
            MenuDelphi.Executer("miFormatGenerateur", "");
        }

        /// <summary>
        /// Lazily built command that opens the entry-file export screen.
        /// </summary>
        public static ICommand InterfaceExportFECCommand
        {
            get
            {
                if (_interfaceExportFECCommand == null)
                {
                    _interfaceExportFECCommand = new UIDelegateCommand("InterfaceExportFECCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                InterfaceExportFECCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _interfaceExportFECCommand;
            }
        }

        /// <summary>
        /// Opens the entry-file export screen as a modal dialog, so the ribbon is blocked until the
        /// dialog closes.
        /// </summary>
        private static void InterfaceExportFECCommandExecuted()
        {
            // ShowDialog is called with no arguments on the shared proxy Instance, so the dialog
            // opens with whatever defaults that proxy applies.
            SaisieExportFichierFECFormProxy.Instance.ShowDialog();
        }

        /// <summary>
        /// Contract import command. It and ImportEmpruntCommand below both open their form proxies
        /// modally with a parameterless ShowDialog.
        /// </summary>
        public static ICommand ImportContratCommand
        {
            get
            {
                if (_importContratCommand == null)
                {
                    _importContratCommand = new UIDelegateCommand("ImportContratCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                ImportContratCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _importContratCommand;
            }
        }

        /// <summary>
        /// Modal dialog. The command returns only after the contract import screen is closed.
        /// </summary>
        private static void ImportContratCommandExecuted()
        {
            ImportContratFormProxy.Instance.ShowDialog();
        }

        /// <summary>
        /// Loan import command, with the same shape as ImportContratCommand apart from its proxy.
        /// </summary>
        public static ICommand ImportEmpruntCommand
        {
            get
            {
                if (_importEmpruntCommand == null)
                {
                    _importEmpruntCommand = new UIDelegateCommand("ImportEmpruntCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                ImportEmpruntCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _importEmpruntCommand;
            }
        }

        /// <summary>
        /// Modal dialog for the loan import.
        /// </summary>
        private static void ImportEmpruntCommandExecuted()
        {
            ImportEmpruntFormProxy.Instance.ShowDialog();
        }

        /// <summary>
        /// Lazy command whose action runs the miBlocNotesDossier menu key.
        /// </summary>
        public static ICommand BlocNotesDossierCommand
        {
            get
            {
                if (_blocNotesDossierCommand == null)
                {
                    _blocNotesDossierCommand = new UIDelegateCommand("BlocNotesDossierCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                BlocNotesDossierCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _blocNotesDossierCommand;
            }
        }

        /// <summary>
        /// Passes miBlocNotesDossier with an empty second argument. No field of this class is read
        /// or changed, apart from the getter's own cache.
        /// </summary>
        private static void BlocNotesDossierCommandExecuted()
        {
            MenuDelphi.Executer("miBlocNotesDossier", "");
        }

        /// <summary>
        /// Lazy command whose action runs the miHistoriqueInterface key. The key spells the word
        /// out in full, while the property abbreviates it as Histo.
        /// </summary>
        public static ICommand HistoInterfacesCommand
        {
            get
            {
                if (_histoInterfacesCommand == null)
                {
                    _histoInterfacesCommand = new UIDelegateCommand("HistoInterfacesCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                HistoInterfacesCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _histoInterfacesCommand;
            }
        }

        /// <summary>
        /// Only forwards the key. Any window or result comes from the menu handler behind
        /// MenuDelphi.Executer, not from this class.
        /// </summary>
        private static void HistoInterfacesCommandExecuted()
        {
            MenuDelphi.Executer("miHistoriqueInterface", "");
        }

        /// <summary>
        /// Single-file report consultation. This property and its multi-file sibling build separate
        /// command instances that end in the same form proxy, each with a different filter.
        /// </summary>
        public static ICommand ConsultationRapportsCommand
        {
            get
            {
                if (_consultationRapportsCommand == null)
                {
                    _consultationRapportsCommand = new UIDelegateCommand("ConsultationRapportsCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                ConsultationRapportsCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _consultationRapportsCommand;
            }
        }

        /// <summary>
        /// Multi-file counterpart. Its own static field keeps its instance independent of
        /// ConsultationRapportsCommand.
        /// </summary>
        public static ICommand ConsultationRapportsMultiDossierCommand
        {
            get
            {
                if (_consultationRapportsMultiDossierCommand == null)
                {
                    _consultationRapportsMultiDossierCommand = new UIDelegateCommand("ConsultationRapportsMultiDossierCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                ConsultationRapportsMultiDossierCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _consultationRapportsMultiDossierCommand;
            }
        }

        /// <summary>
        /// Single-file report consultation: the filter is left without dates and the multi-file
        /// flag is off. The second argument to AfficherForm is true here and false in the
        /// multi-file variant below, so the two entry points open the same form in different modes.
        /// </summary>
        private static void ConsultationRapportsCommandExecuted()
        {
            // Only EstConsultationMultiDossier is set, so DateDebut and DateFin keep the filter
            // type's defaults. A new filter object is created on every run, so nothing carries
            // over from one opening to the next.
            var filtre = new FiltreConsultationRapportTraitementUI { EstConsultationMultiDossier = false };
            ConsultationRapportTraitementFormProxy.Instance.AfficherForm(filtre, true);
        }

        /// <summary>
        /// Multi-file consultation is limited by default to today's reports, with the start and end
        /// both set to DateTime.Today (midnight). Dropping these dates would leave the multi-file
        /// view without a date range.
        /// </summary>
        private static void ConsultationRapportsMultiDossierCommandExecuted()
        {
            // A fresh filter is built on every execution, so the dates follow the day of the
            // click, not the day the command was first created. For example, a run on day D sets
            // DateDebut and DateFin both to D at 00:00.
            var filtre = new FiltreConsultationRapportTraitementUI { EstConsultationMultiDossier = true, DateDebut = DateTime.Today, DateFin = DateTime.Today };
            ConsultationRapportTraitementFormProxy.Instance.AfficherForm(filtre, false);
        }

        public static ICommand ArchiSupprExoCommand
        {
            get
            {
                if (_archiSupprExoCommand == null)
                {
                    _archiSupprExoCommand = new UIDelegateCommand("ArchiSupprExoCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                ArchiSupprExoCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _archiSupprExoCommand;
            }
        }
        private static void ArchiSupprExoCommandExecuted()
        {
            DialogBox.ShowMessage("Fonctionnalité non disponible temporairement", MessageBoxButton.OK);
        }

        public static ICommand SupprimerExoArchiveCommand
        {
            get
            {
                if (_supprimerExoArchiveCommand == null)
                {
                    _supprimerExoArchiveCommand = new UIDelegateCommand("SupprimerExoArchiveCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                SupprimerExoArchiveCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _supprimerExoArchiveCommand;
            }
        }

        private static void SupprimerExoArchiveCommandExecuted()
        {
            DialogBox.ShowMessage("Fonctionnalité non disponible temporairement", MessageBoxButton.OK);
        }

        public static ICommand RemonterExoArchiveCommand
        {
            get
            {
                if (_remonterExoArchiveCommand == null)
                {
                    _remonterExoArchiveCommand = new UIDelegateCommand("RemonterExoArchiveCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                RemonterExoArchiveCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _remonterExoArchiveCommand;
            }
        }

        private static void RemonterExoArchiveCommandExecuted()
        {
            DialogBox.ShowMessage("Fonctionnalité non disponible temporairement", MessageBoxButton.OK);
        }

        public static ICommand ArchiverExoCommand
        {
            get
            {
                if (_archiverExoCommand == null)
                {
                    _archiverExoCommand = new UIDelegateCommand("ArchiverExoCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                ArchiverExoCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _archiverExoCommand;
            }
        }

        private static void ArchiverExoCommandExecuted()
        {
            DialogBox.ShowMessage("Fonctionnalité non disponible temporairement", MessageBoxButton.OK);
        }
        #endregion

        #region Menu Outils et Administration - Ruban
        /// <summary>
        /// Tools and administration region. Besides menu keys and form proxies, it holds three
        /// commands that switch ribbon features on rather than open screens: Support,
        /// Administration and Conception.
        /// </summary>
        public static ICommand AssistanceADistanceCommand
        {
            get
            {
                if (_assistanceADistanceCommand == null)
                {
                    _assistanceADistanceCommand = new UIDelegateCommand("AssistanceADistanceCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                AssistanceADistanceCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _assistanceADistanceCommand;
            }
        }

        /// <summary>
        /// Hands the address to the shell through Process.Start, which opens it in the default
        /// browser. If no handler is registered, Process.Start throws and the exception reaches the
        /// command invoker.
        /// </summary>
        private static void AssistanceADistanceCommandExecuted()
        {
            System.Diagnostics.Process.Start("https://www.editeur.example/demoweb/");
        }

        /// <summary>
        /// Lazy command for the miPoserQuestionSupport menu key.
        /// </summary>
        public static ICommand PoserQuestionSupportCommand
        {
            get
            {
                if (_poserQuestionSupportCommand == null)
                {
                    _poserQuestionSupportCommand = new UIDelegateCommand("PoserQuestionSupportCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                PoserQuestionSupportCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _poserQuestionSupportCommand;
            }
        }

        /// <summary>
        /// Unlike SupportCommand, which switches a ribbon feature, this one only forwards a menu
        /// key to MenuDelphi.Executer.
        /// </summary>
        private static void PoserQuestionSupportCommandExecuted()
        {
            MenuDelphi.Executer("miPoserQuestionSupport", "");
        }

        /// <summary>
        /// Lazy command whose action runs the miUtilitaires key.
        /// </summary>
        public static ICommand IsamaintCommand
        {
            get
            {
                if (_isamaintCommand == null)
                {
                    _isamaintCommand = new UIDelegateCommand("IsamaintCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                IsamaintCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _isamaintCommand;
            }
        }

        /// <summary>
        /// The key miUtilitaires and the property name IsamaintCommand do not match. Follow the key
        /// string when tracing this command, and keep the two paired if either is renamed.
        /// </summary>
        private static void IsamaintCommandExecuted()
        {
            MenuDelphi.Executer("miUtilitaires", "");
        }

        /// <summary>
        /// Feature switch command, built lazily like the rest.
        /// </summary>
        public static ICommand SupportCommand
        {
            get
            {
                if (_supportCommand == null)
                {
                    _supportCommand = new UIDelegateCommand("SupportCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                SupportCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _supportCommand;
            }
        }
        /// <summary>
        /// Does not open a screen. It updates the composite ribbon feature RubanSupport with true,
        /// which changes what the ribbon shows.
        /// </summary>
        private static void SupportCommandExecuted()
        {
            // The value passed is the constant true. Each of the three feature commands in this
            // class passes true, and none of them passes false.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.RubanSupport, true);
        }

        /// <summary>
        /// Administration feature switch command. Its action differs from SupportCommand's only in
        /// the feature identifier.
        /// </summary>
        public static ICommand AdministrationCommand
        {
            get
            {
                if (_administrationCommand == null)
                {
                    _administrationCommand = new UIDelegateCommand("AdministrationCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                AdministrationCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _administrationCommand;
            }
        }

        /// <summary>
        /// Same mechanism as the support command, applied to the RubanAdministration composite
        /// feature.
        /// </summary>
        private static void AdministrationCommandExecuted()
        {
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.RubanAdministration, true);
        }

        /// <summary>
        /// Conception feature switch command, the third of the three.
        /// </summary>
        public static ICommand ConceptionCommand
        {
            get
            {
                if (_conceptionCommand == null)
                {
                    _conceptionCommand = new UIDelegateCommand("ConceptionCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                ConceptionCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _conceptionCommand;
            }
        }

        /// <summary>
        /// Same mechanism, applied to the RubanConception composite feature.
        /// </summary>
        private static void ConceptionCommandExecuted()
        {
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.RubanConception, true);
        }

        /// <summary>
        /// Lazy command that opens the TypeConvention entry screen.
        /// </summary>
        public static ICommand TypeConventionCommand
        {
            get
            {
                if (_typeConventionCommand == null)
                {
                    _typeConventionCommand = new UIDelegateCommand("TypeConventionCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                TypeConventionCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _typeConventionCommand;
            }
        }

        /// <summary>
        /// Its proxy lives in Lanlavik.CFGIP, which no using directive in this file imports, so the
        /// type is written with its full namespace.
        /// </summary>
        private static void TypeConventionCommandExecuted()
        {
            // The screen is shown modelessly with Show, so the command returns at once and the
            // ribbon stays usable.
            Lanlavik.CFGIP.General.Parametres.Tiers.SaisieTypeConventionFormProxy.Instance.Show();
        }

        /// <summary>
        /// Lazily built command that opens partner entry. Its action forwards to
        /// SaisiePartenaireCommandExecuted.
        /// </summary>
        public static ICommand SaisiePartenaireCommand
        {
            get
            {
                if (_saisiePartenaireCommand == null)
                {
                    _saisiePartenaireCommand = new UIDelegateCommand("TypeConventionCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                SaisiePartenaireCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _saisiePartenaireCommand;
            }
        }

        /// <summary>
        /// This proxy is also written fully qualified, from Lanlavik.CFGIP.General.Tiers, because
        /// no using directive covers that namespace.
        /// </summary>
        private static void SaisiePartenaireCommandExecuted()
        {
            // Opens partner entry without a linked client.
            Lanlavik.CFGIP.General.Tiers.SaisiePartenaireFormProxy.Instance.ShowSaisieSansClientRattache();
        }

        /// <summary>
        /// Lazy command for the miAnalyseVerrou menu key.
        /// </summary>
        public static ICommand AnalyseVerrouCommand
        {
            get
            {
                if (_analyseVerrouCommand == null)
                {
                    _analyseVerrouCommand = new UIDelegateCommand("AnalyseVerrouCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                AnalyseVerrouCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _analyseVerrouCommand;
            }
        }

        /// <summary>
        /// Forwards miAnalyseVerrou with an empty second argument, in the same way as the other
        /// Executer-based commands.
        /// </summary>
        private static void AnalyseVerrouCommandExecuted()
        {
            MenuDelphi.Executer("miAnalyseVerrou", "");
        }

        /// <summary>
        /// Lazy command for the miVisuPersonnesConnectees menu key.
        /// </summary>
        public static ICommand VisuPersConnecteesCommand
        {
            get
            {
                if (_visuPersConnecteesCommand == null)
                {
                    _visuPersConnecteesCommand = new UIDelegateCommand("VisuPersConnecteesCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                VisuPersConnecteesCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _visuPersConnecteesCommand;
            }
        }

        /// <summary>
        /// The key spells out Personnes where the property abbreviates it as Pers. Executer only
        /// ever receives the key string.
        /// </summary>
        private static void VisuPersConnecteesCommandExecuted()
        {
            MenuDelphi.Executer("miVisuPersonnesConnectees", "");
        }

        /// <summary>
        /// Lazy command for the miSupprPanne menu key.
        /// </summary>
        public static ICommand SupprPannesCommand
        {
            get
            {
                if (_supprPannesCommand == null)
                {
                    _supprPannesCommand = new UIDelegateCommand("SupprPannesCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                SupprPannesCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _supprPannesCommand;
            }
        }

        /// <summary>
        /// The key uses the singular Panne, while the property uses the plural. Executer receives
        /// the key, so the key's spelling is what must match the menu entry.
        /// </summary>
        private static void SupprPannesCommandExecuted()
        {
            MenuDelphi.Executer("miSupprPanne", "");
        }

        /// <summary>
        /// Lazy command for the miForcerRecalcEtats menu key.
        /// </summary>
        public static ICommand ForcerRecalcEtatsCommand
        {
            get
            {
                if (_forcerRecalcEtatsCommand == null)
                {
                    _forcerRecalcEtatsCommand = new UIDelegateCommand("ForcerRecalcEtatsCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                ForcerRecalcEtatsCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _forcerRecalcEtatsCommand;
            }
        }

        /// <summary>
        /// Here the key and the property name agree, apart from the mi prefix and the Command
        /// suffix.
        /// </summary>
        private static void ForcerRecalcEtatsCommandExecuted()
        {
            MenuDelphi.Executer("miForcerRecalcEtats", "");
        }
        /// <summary>
        /// Lazy command that opens the authentication utility form.
        /// </summary>
        public static ICommand UtilitaireAuthentificationLanlavikCommand
        {
            get
            {
                if (_utilitaireAuthentificationLanlavikCommand == null)
                {
                    _utilitaireAuthentificationLanlavikCommand = new UIDelegateCommand("UtilitaireAuthentificationLanlavikCommand",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                UtilitaireAuthentificationLanlavikCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _utilitaireAuthentificationLanlavikCommand;
            }
        }

        /// <summary>
        /// The proxy is written with its full namespace even though
        /// Lanlavik.Compta.ComptaGenerale.Utilitaires is imported above. Both spellings name the
        /// same type.
        /// </summary>
        private static void UtilitaireAuthentificationLanlavikCommandExecuted()
        {
            // Modal dialog for the authentication utility.
            Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavikFormProxy.Instance.ShowDialog();
        }


        /// <summary>
        /// Lazy command. The constructor call is split after new, but it takes the same four
        /// arguments as the others.
        /// </summary>
        public static ICommand InfosBBSEtMajCommand
        {
            get
            {
                if (_infosBBSEtMajCommand == null)
                {
                    _infosBBSEtMajCommand = new
                        UIDelegateCommand("InfosBBSEtMajCommand",
                            typeof(CommandMenuManager),
                            new Action<object>((commandParameter) =>
                                InfosBBSEtMajCommandExecuted()),
                            new IExtendedInputGesture[] { }
                            );
                }
                return _infosBBSEtMajCommand;
            }
        }


        /// <summary>
        /// This proxy, ConsultationRapportTraitementsMAJFormProxy, is a different type from the
        /// ConsultationRapportTraitementFormProxy used by the report consultation commands, and it
        /// takes no filter.
        /// </summary>
        private static void InfosBBSEtMajCommandExecuted()
        {
            // Opened modelessly with Show, unlike the modal settings information screen.
            ConsultationRapportTraitementsMAJFormProxy.Instance.Show();
        }

        /// <summary>
        /// Lazy command that opens the screen of active settings information.
        /// </summary>
        public static ICommand InformationsParametragesCommand
        {
            get
            {
                if (_informationsParametragesCommand == null)
                {
                    _informationsParametragesCommand =
                        new UIDelegateCommand("InformationsParametragesCommand",
                            typeof(CommandMenuManager),
                            new Action<object>((commandParameter) => InformationsParametragesCommandExecuted()),
                            new IExtendedInputGesture[]
                            {
                            }
                        );
                }

                return _informationsParametragesCommand;
            }
        }

        /// <summary>
        /// Unlike every other ShowDialog call in this file, this one passes a button argument
        /// instead of calling the parameterless overload.
        /// </summary>
        private static void InformationsParametragesCommandExecuted()
        {
            // Modal dialog offering only a Close button.
            InformationsParametragesActifsFormProxy.Instance.ShowDialog(DialogHostButton.Cancel);
        }
        /// <summary>
        /// Lazy command for the About entry.
        /// </summary>
        public static ICommand AProposCommand
        {
            get
            {
                if (_aProposCommand == null)
                {
                    _aProposCommand =
                        new UIDelegateCommand("AProposCommand",
                            typeof(CommandMenuManager),
                            new Action<object>((commandParameter) => AProposCommandExecuted()),
                            new IExtendedInputGesture[]
                            {
                            }
                        );
                }

                return _aProposCommand;
            }
        }

        /// <summary>
        /// Execute is called directly, without first asking ShowAboutCommand.CanExecute, so any
        /// enabling rule of that command is not checked on this path.
        /// </summary>
        private static void AProposCommandExecuted()
        {
            // Delegates to the shared About command with a null parameter.
            Lanlavik.Progiciel.Windows.Commands.ShowAboutCommand.Execute(null);
        }
        #endregion

        /// <summary>
        /// These commands have no lazy getter. They stay null until some other code assigns them,
        /// so a ribbon binding read before that assignment gets no command.
        /// </summary>
        public static ICommand EspaceClientCommand { get; set; }
        /// <summary>
        /// Unlike the lazy properties, these have public setters, so whoever assigns them chooses
        /// the command object and can replace it later. Bindings that already read the old value
        /// keep it unless they are told the property changed.
        /// </summary>
        public static ICommand SiteFormationCommand { get; set; }
        public static ICommand EspaceDecouverteCommand { get; set; }
        public static ICommand PreferencesComptaCommand { get; set; }
        public static ICommand PreferencesApplicationComptaCommand { get; set; }


        /// <summary>
        /// Lazy command for the miInterfSortieTVSExpert menu key. It sits outside the regions but
        /// follows the same pattern.
        /// </summary>
        public static ICommand InterfaceSortieTVSExpertCommand
        {
            get
            {
                if (_interfaceSortieTVSExpertCommand == null)
                {
                    _interfaceSortieTVSExpertCommand =
                        new UIDelegateCommand("InterfaceSortieTVSExpertCommand",
                            typeof(CommandMenuManager),
                            new Action<object>((commandParameter) => InterfaceSortieTVSExpertCommandExecuted()),
                            new IExtendedInputGesture[]
                            {
                            }
                        );
                }

                return _interfaceSortieTVSExpertCommand;
            }
        }

        /// <summary>
        /// This key abbreviates Interface as Interf, unlike the miInterfaceSBalance key above, so
        /// key strings have to be copied exactly and not derived from property names.
        /// </summary>
        private static void InterfaceSortieTVSExpertCommandExecuted()
        {
            MenuDelphi.Executer("miInterfSortieTVSExpert", "");
        }

        /// <summary>
        /// Lazy command that launches the document management application.
        /// </summary>
        public static ICommand OuvertureArmoireGEDCommand
        {
            get
            {
                if (_ouvertureArmoireGEDCommand == null)
                {
                    _ouvertureArmoireGEDCommand =
                        new UIDelegateCommand("OuvertureArmoireGEDCommand",
                            typeof(CommandMenuManager),
                            new Action<object>((commandParameter) => OuvertureArmoireGEDCommandExecuted()),
                            new IExtendedInputGesture[]
                            {
                            }
                        );
                }

                return _ouvertureArmoireGEDCommand;
            }
        }
        private static void OuvertureArmoireGEDCommandExecuted()
        {
            // Starts the document management application through its launcher proxy.
            LanceurApplicationJalneNorProxy.Instance.OuvertureJalneNor();
        }
        /// <summary>
        /// Lazy command for the document management settings dialog.
        /// </summary>
        public static ICommand PreferencesGEDCommand
        {
            get
            {
                if (_preferencesGEDCommand == null)
                {
                    _preferencesGEDCommand =
                        new UIDelegateCommand("PreferencesGEDCommand",
                            typeof(CommandMenuManager),
                            new Action<object>((commandParameter) => PreferencesGEDCommandExecuted()),
                            new IExtendedInputGesture[]
                            {
                            }
                        );
                }

                return _preferencesGEDCommand;
            }
        }
        private static void PreferencesGEDCommandExecuted()
        {
            // Modal dialog for the document management settings.
            SaisieParametrageGedFormProxy.Instance.ShowDialog();
        }

        /// <summary>
        /// Lazy command for the bank statement settings.
        /// </summary>
        public static ICommand ParametrageReleveBancaireCommand
        {
            get
            {
                if (_parametrageReleveBancaireCommand == null)
                {
                    // The name string given to the constructor is ParametrageReleveBancaire,
                    // without the Command suffix that the property name carries.
                    _parametrageReleveBancaireCommand = new UIDelegateCommand("ParametrageReleveBancaire",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                ParametrageReleveBancaireCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _parametrageReleveBancaireCommand;
            }
        }

        private static void ParametrageReleveBancaireCommandExecuted()
        {
            // Reaches the form through the generic UIFormProxy instance, not the proxy's own
            // Instance, and shows it modelessly.
            UIFormProxy<SaisieParamRelevesBancairesFormProxy>.Instance.Show();
        }

        /// <summary>
        /// Lazy command for the workstation change wizard.
        /// </summary>
        public static ICommand ChangementDePosteCommand
        {
            get
            {
                if (_changementDePosteCommand == null)
                {
                    // As with the bank statement command, the name string ChangementDePoste drops
                    // the Command suffix.
                    _changementDePosteCommand = new UIDelegateCommand("ChangementDePoste",
                                                            typeof(CommandMenuManager),
                                                            new Action<object>((commandParameter) =>
                                                                ChangementDePosteCommandExecuted()),
                                                            new IExtendedInputGesture[] { }
                         );
                }
                return _changementDePosteCommand;
            }
        }

        private static void ChangementDePosteCommandExecuted()
        {
            // Starts the workstation change wizard with a null argument.
            AssistantChangementPosteFormProxy.Instance.LancerAssistant(null);
        }

        /// <summary>
        /// Assigned from outside, like the properties above. It stays null until that assignment
        /// runs.
        /// </summary>
        public static ICommand ExportDonneesOnPremiseVersLiveCommand { get; set; }

        /// <summary>
        /// Permet de gerer les taches planifiees
        /// </summary>
        public static ICommand GestionTachesPlanifieesCommand
        {
            get
            {
                // Same lazy pattern as the other commands. The discard parameter ignores the
                // command argument.
                if(_gestionTachesPlanifieesCommand is null)
                {
                    // The action is a bare discard lambda instead of an explicit new
                    // Action<object>, and it is converted to the constructor's delegate parameter
                    // type. The name string again lacks the Command suffix.
                    _gestionTachesPlanifieesCommand = new UIDelegateCommand("GestionTachesPlanifiees",
                                                                             typeof(CommandMenuManager),
                                                                             _ => GestionTachesPlanifieesCommandExecuted(),
                                                                             new IExtendedInputGesture[] { }
                                                                            );
                }
                return _gestionTachesPlanifieesCommand;
            }
        }
    }
}
