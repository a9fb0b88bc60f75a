/*
 * Exposes menu actions on the static CommandMenuManager as ICommand properties: scheduled tasks,
 * users, roles and rights, the deferred-edition workshop, the form-state dictionaries and the
 * reopening actions for VAT, fiscal year and journals. Each getter builds a UIDelegateCommand on
 * first read, stores it in a static backing field and returns that same instance on every later
 * read. Almost every handler ignores the command parameter. A handler either opens a form through
 * UIFormProxy<T>.Instance or forwards a fixed key to MenuDelphi.Executer. The two loan and
 * contract gap editions instead serialize their parameter with SoapFormater and pass that text to
 * a dedicated MenuDelphi method.
 */
#region

using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.Taches;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Utilitaires;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;

#endregion

namespace Lanlavik.Compta.Menus
{
    /// <summary>
    ///     Commandes du menu principal de Compta*Client
    /// </summary>
    public static partial class CommandMenuManager
    {
        #region -=- Gestion des tâches planifiées -=-

        #region GestionTachesPlanifieesCommand

        /// <summary>
        ///     Gestion des tâches planifiées
        /// </summary>
        /// <remarks>Cette méthode ne teste plus si Compta est Desktop : l'applicatif du menu est chargé conditionnellement</remarks>
        private static void GestionTachesPlanifieesCommandExecuted()
        {
            // Private, and this region declares no command property for it, so it can only be
            // called from inside CommandMenuManager. It shows the scheduled-task entry form
            // through the proxy's static Instance and does not look at any command parameter.
            UIFormProxy<SaisieTachePlanifieeFormProxy>.Instance.Show();
        }

        #endregion

        #endregion

        #region -=- Gestion des utilisateurs -=-

        #region SaisieRolesCommand

        /// <summary>
        ///     Ajout une rôle
        /// </summary>
        public static ICommand SaisieRolesCommand
        {
            // Lazy getter: the first read builds the command and keeps it in the static backing
            // field. Every later read returns that same object, so a menu item or binding that
            // reads the property twice gets one instance, not a new delegate each time.
            get
            {
                // A null field means the command has not been built yet. Nothing in this class
                // sets these fields back to null, so once created the command stays for the life
                // of the process.
                if (_saisieRolesCommand == null)
                {
                    // UIDelegateCommand receives a name string, the owner type and a lambda. The
                    // lambda discards commandParameter, so any parameter supplied by the menu item
                    // has no effect on which roles form opens.
                    _saisieRolesCommand = new UIDelegateCommand("SaisieRolesCommand", typeof(CommandMenuManager),
                                                        commandParameter => SaisieRolesCommandExecuted());
                }
                return _saisieRolesCommand;
            }
        }

        /// <summary>
        ///     Nouveau rôle
        /// </summary>
        private static void SaisieRolesCommandExecuted()
        {
            // Opens the role entry form through the generic proxy's Instance, the same route the
            // user and rights entries below use. Nothing is passed to Show, so the handler adds no
            // context of its own.
            UIFormProxy<SaisieRolesFormProxy>.Instance.Show();
        }

        #endregion

        #endregion

        #region SaisieUtilisateursCommand

        /// <summary>
        ///     Ajout un utilisateur
        /// </summary>
        public static ICommand SaisieUtilisateursCommand
        {
            get
            {
                // Same lazy pattern as the roles command. Only the backing field, the name string
                // and the target handler differ.
                if (_saisieUtilisateursCommand == null)
                {
                    // To add another entry of this kind, copy this shape with its own backing
                    // field and its own name string. Reusing a backing field would make the two
                    // properties return the same cached command.
                    _saisieUtilisateursCommand = new UIDelegateCommand("SaisieUtilisateursCommand", typeof(CommandMenuManager),
                                                               commandParameter => SaisieUtilisateursCommandExecuted());
                }
                return _saisieUtilisateursCommand;
            }
        }

        /// <summary>
        ///     Nouvel utilisateur
        /// </summary>
        private static void SaisieUtilisateursCommandExecuted()
        {
            // Reached with no argument because the lambda in the getter drops the command
            // parameter before calling it.
            UIFormProxy<SaisieUtilisateursFormProxy>.Instance.Show();
        }

        #endregion

        #region Saisie des droits des utilisateurs Command
        /// <summary>
        ///     Saisie des droits des utilisateurs
        /// </summary>
        public static ICommand SaisieDroitsCommand
        {
            get
            {
                if (_saisieDroitsCommand == null)
                {
                    // Builds the rights command the same way. The parameter is discarded again, so
                    // the rights form opens identically whatever the menu item binds as its
                    // parameter.
                    _saisieDroitsCommand = new UIDelegateCommand("SaisieDroitsCommand", typeof(CommandMenuManager),
                        commandParameter => SaisieDroitsCommandExecuted());
                }
                return _saisieDroitsCommand;
            }
        }

        /// <summary>
        ///     Saisie des droits des utilisateurs
        /// </summary>
        private static void SaisieDroitsCommandExecuted()
        {
            // Shows the rights entry form. The user, role and rights handlers all use Show on the
            // proxy, in contrast with the ShowDialog calls used later for migration and journal
            // actions.
            UIFormProxy<SaisieDroitsFormProxy>.Instance.Show();
        }

        #endregion

        #region Interface d'entrée generateur Command
        
        /// <summary>
        ///     Interface d'entrée du générateur
        /// </summary>
        public static ICommand InterfaceEntreeGenerateurCommand
        {
            get
            {
                if (_interfaceEntreeGenerateurCommand == null)
                {
                    // The lambda ignores its parameter and calls the generator entry handler. It
                    // is stored in its own backing field, so it stays a separate instance from the
                    // rights command.
                    _interfaceEntreeGenerateurCommand = new UIDelegateCommand("SaisieDroitsCommand", typeof(CommandMenuManager),
                        commandParameter => InterfaceEntreeGenerateurCommandExecuted());
                }
                return _interfaceEntreeGenerateurCommand;
            }
        }

        /// <summary>
        ///     Interface d'entrée du générateur
        /// </summary>
        private static void InterfaceEntreeGenerateurCommandExecuted()
        {
            // Does not open a .NET form. It passes the key "miIntEntFormatGenerateur" to
            // MenuDelphi.Executer with an empty second argument. The key text is the only value
            // that selects the action, so editing the string changes what is requested.
            MenuDelphi.Executer("miIntEntFormatGenerateur", "");
        }

        #endregion

        #region InterfaceImportEdiTdfc
        /// <summary>
        ///     TDFC
        /// </summary>
        public static ICommand InterfaceImportEdiTdfcCommand
        {
            get
            {
                if (_interfaceImportEdiTdfcCommand == null)
                {
                    // Lazily built like the others. The parameter is ignored and the handler below
                    // forwards a fixed key.
                    _interfaceImportEdiTdfcCommand = new UIDelegateCommand("InterfaceImportEdiTdfcCommand", typeof(CommandMenuManager),
                        commandParameter => InterfaceImportEdiTdfcCommandExecuted());
                }
                return _interfaceImportEdiTdfcCommand;
            }
        }

        /// <summary>
        ///     Import Liasse TDFC
        /// </summary>
        private static void InterfaceImportEdiTdfcCommandExecuted()
        {
            // Uses the same key-forwarding route as the generator entry. Both keys here carry the
            // "mi" prefix, whereas the workshop keys further down are plain words equal to their
            // region names.
            MenuDelphi.Executer("miImportLiasseEdiTdfc", "");
        }
        #endregion



        #region EditionControleEcartEmpruntCommand

        /// <summary>
        /// Editer le control des écarts d'emprunts.
        /// </summary>
        public static ICommand EditionCtrleEcartEmpruntCommand
        {
            get
            {
                if (_editionCtrleEcartEmpruntCommand == null)
                {
                    // Unlike the lambdas elsewhere in this class, the handler is passed as a
                    // method group, so the command parameter given by the menu or binding reaches
                    // EditionCtrleEcartEmpruntCommandExecuted instead of being discarded.
                    _editionCtrleEcartEmpruntCommand = new UIDelegateCommand("EditionCtrleEcartEmpruntCommand",
                        typeof (CommandMenuManager),
                        EditionCtrleEcartEmpruntCommandExecuted);
                }
                return _editionCtrleEcartEmpruntCommand;
            }
        }

        /// <summary>
        /// Editer le control des écarts d'emprunts.
        /// </summary>
        public static void EditionCtrleEcartEmpruntCommandExecuted(object parameter)
        {
            // The parameter object is converted into a SOAP-formatted string so it can be handed
            // on as text. Whatever object the caller binds must therefore be something
            // SoapFormater can serialize. The method is public, so code can also run this edition
            // directly with its own parameter, bypassing the command.
            string liste = Runtime.InteropServices.Serialization.SoapFormater.Serialize(parameter);
            // Only the serialized text is passed on. No other state from this class goes with it,
            // so the parameter is the sole input this handler contributes to the edition.
            MenuDelphi.EditionCtrleEcartEmprunt(liste);
        }


        /// <summary>
        /// Editer le control des écarts de contrats.
        /// </summary>
        public static ICommand EditionCtrleEcartContratCommand
        {
            get
            {
                if (_editionCtrleEcartContratCommand == null)
                {
                    // Mirrors the loan gap command: a method group instead of a lambda, so the
                    // parameter flows through to the handler.
                    _editionCtrleEcartContratCommand = new UIDelegateCommand("EditionCtrleEcartContratCommand",
                        typeof(CommandMenuManager),
                        EditionCtrleEcartContratCommandExecuted);
                }
                return _editionCtrleEcartContratCommand;
            }
        }

        /// <summary>
        /// Editer le control des écarts de contrats.
        /// </summary>
        public static void EditionCtrleEcartContratCommandExecuted(object parameter)
        {
            // Same serialization step as the loan edition. Any change to how the parameter is
            // encoded should be made in both handlers so the two editions stay consistent.
            string liste = Runtime.InteropServices.Serialization.SoapFormater.Serialize(parameter);
            // Differs from the loan handler only in the MenuDelphi method that receives the text.
            MenuDelphi.EditionCtrleEcartContrat(liste);
        }

        #endregion


        #region Edition -> Traitements en différé

        #region AtelierEditionsGroupeTaches
        /// <summary>
        /// Ajouter l'accès à Atelier: éditions Group taches
        /// </summary>
        public static ICommand AtelierEditionsGroupeTachesCommand
        {
            get
            {
                // Start of the deferred-processing workshop commands. All of them share this
                // shape: a lazily built command whose lambda ignores the parameter, and a private
                // handler that forwards one fixed key.
                if (_atelierEditionsGroupeTachesCommand == null)
                {
                    // This first workshop command passes a name string ending in "Command". The
                    // later workshop commands pass the bare key as their name instead.
                    _atelierEditionsGroupeTachesCommand = new UIDelegateCommand("AtelierEditionsGroupeTachesCommand",
                                                                         typeof(CommandMenuManager),
                                                                         commandParameter => AtelierEditionsGroupeTachesCommandExecuted());
                }
                return _atelierEditionsGroupeTachesCommand;
            }
        }

        /// <summary>
        /// Accès à "Atelier: éditions Group taches" 
        /// </summary>
        private static void AtelierEditionsGroupeTachesCommandExecuted()
        {
            // The key is the region name itself. Each workshop action is told apart from the
            // others solely by this string, so two handlers sharing a key would request the same
            // action.
            MenuDelphi.Executer("AtelierEditionsGroupeTaches", "");
        }

        #endregion

        #region AtelierEditionsParametrageImprimante

        /// <summary>
        /// Ajouter l'accès à Atelier: éditions paramétrage imprimante
        /// </summary>
        public static ICommand AtelierEditionsParametrageImprimanteCommand
        {
            get
            {
                if (_atelierEditionsParametrageImprimanteCommand == null)
                {
                    // The name string matches the key sent by the handler below, not the property
                    // name.
                    _atelierEditionsParametrageImprimanteCommand = new UIDelegateCommand("AtelierEditionsParametrageImprimante",
                                                                         typeof(CommandMenuManager),
                                                                         commandParameter => AtelierEditionsParametrageImprimanteCommandExecuted());
                }
                return _atelierEditionsParametrageImprimanteCommand;
            }
        }

        /// <summary>
        /// Accès à "Atelier: éditions paramétrage imprimante" 
        /// </summary>
        private static void AtelierEditionsParametrageImprimanteCommandExecuted()
        {
            // Printer settings for deferred editions are requested by key only. The handler
            // neither reads nor writes any field of CommandMenuManager.
            MenuDelphi.Executer("AtelierEditionsParametrageImprimante", "");
        }

        #endregion

        #region AtelierEditionsParametragePrioSite
        /// <summary>
        /// Ajouter l'accès à Atelier: éditions paramétrage prio site
        /// </summary>
        public static ICommand AtelierEditionsParametragePrioSiteCommand
        {
            get
            {
                if (_atelierEditionsParametragePrioSiteCommand == null)
                {
                    // Same construction, with its own backing field so that it caches separately
                    // from the printer settings command.
                    _atelierEditionsParametragePrioSiteCommand = new UIDelegateCommand("AtelierEditionsParametragePrioSite",
                                                                         typeof(CommandMenuManager),
                                                                         commandParameter => AtelierEditionsParametragePrioSiteCommandExecuted());
                }
                return _atelierEditionsParametragePrioSiteCommand;
            }
        }

        /// <summary>
        /// Accès à "Atelier: éditions paramétrage prio site" 
        /// </summary>
        private static void AtelierEditionsParametragePrioSiteCommandExecuted()
        {
            // Forwards the site-priority settings key. Like every workshop handler, it returns as
            // soon as the Executer call returns.
            MenuDelphi.Executer("AtelierEditionsParametragePrioSite", "");
        }

        #endregion

        #region AtelierEditionsAutresParametres
        /// <summary>
        /// Ajouter l'accès à Atelier: éditions autres paramètres
        /// </summary>
        public static ICommand AtelierEditionsAutresParametresCommand
        {
            get
            {
                if (_atelierEditionsAutresParametresCommand == null)
                {
                    // Name string and key are again identical.
                    _atelierEditionsAutresParametresCommand = new UIDelegateCommand("AtelierEditionsAutresParametres",
                                                                         typeof(CommandMenuManager),
                                                                         commandParameter => AtelierEditionsAutresParametresCommandExecuted());
                }
                return _atelierEditionsAutresParametresCommand;
            }
        }

        /// <summary>
        /// Accès à l'Atelier - Edition différé - Autres paramètres
        /// </summary>
        private static void AtelierEditionsAutresParametresCommandExecuted()
        {
            // Passes the "other settings" key, with the same empty second argument as every
            // Executer call in this class.
            MenuDelphi.Executer("AtelierEditionsAutresParametres", "");
        }

        #endregion

        #region AtelierEditionsLancementTraitementBureau

        /// <summary>
        /// Ajouter l'accès à Atelier: éditions lancement traitement bureau
        /// </summary>
        public static ICommand AtelierEditionsLancementTraitementBureauCommand
        {
            get
            {
                if (_atelierEditionsLancementTraitementBureauCommand == null)
                {
                    // The office and workshop launch commands are separate properties with
                    // separate fields, although their handlers differ only in the key they
                    // forward.
                    _atelierEditionsLancementTraitementBureauCommand = new UIDelegateCommand("AtelierEditionsLancementTraitementBureau",
                                                                         typeof(CommandMenuManager),
                                                                         commandParameter => AtelierEditionsLancementTraitementBureauCommandExecuted());
                }
                return _atelierEditionsLancementTraitementBureauCommand;
            }
        }

        /// <summary>
        /// Accès à "Atelier: éditions lancement traitement bureau" 
        /// </summary>
        private static void AtelierEditionsLancementTraitementBureauCommandExecuted()
        {
            // Requests the office-side launch of deferred processing by key.
            MenuDelphi.Executer("AtelierEditionsLancementTraitementBureau", "");
        }


        #endregion

        #region AtelierEditionsLancementTraitementAtelier
        /// <summary>
        /// Ajouter l'accès à Atelier: éditions lancement traitement atelier
        /// </summary>
        public static ICommand AtelierEditionsLancementTraitementAtelierCommand
        {
            get
            {
                if (_atelierEditionsLancementTraitementAtelierCommand == null)
                {
                    // Built and cached exactly like the office launch command.
                    _atelierEditionsLancementTraitementAtelierCommand = new UIDelegateCommand("AtelierEditionsLancementTraitementAtelier",
                                                                         typeof(CommandMenuManager),
                                                                         commandParameter => AtelierEditionsLancementTraitementAtelierCommandExecuted());
                }
                return _atelierEditionsLancementTraitementAtelierCommand;
            }
        }

        /// <summary>
        /// Accès à "Atelier: éditions lancement traitement atelier" 
        /// </summary>
        private static void AtelierEditionsLancementTraitementAtelierCommandExecuted()
        {
            // Requests the workshop-side launch of deferred processing.
            MenuDelphi.Executer("AtelierEditionsLancementTraitementAtelier", "");
        }

        #endregion

        #region AtelierEditionsArretTraitement

        /// <summary>
        /// Ajouter l'accès à Atelier: éditions arrêt traitement
        /// </summary>
        public static ICommand AtelierEditionsArretTraitementCommand
        {
            get
            {
                if (_atelierEditionsArretTraitementCommand == null)
                {
                    // The stop command is lazily built like the launch commands. Nothing here
                    // checks whether a processing run was started first.
                    _atelierEditionsArretTraitementCommand = new UIDelegateCommand("AtelierEditionsArretTraitement",
                                                                         typeof(CommandMenuManager),
                                                                         commandParameter => AtelierEditionsArretTraitementCommandExecuted());
                }
                return _atelierEditionsArretTraitementCommand;
            }
        }

        /// <summary>
        /// Accès à "Atelier: éditions arrêt traitement" 
        /// </summary>
        private static void AtelierEditionsArretTraitementCommandExecuted()
        {
            // Forwards the stop key with no extra argument, so no particular job is named by this
            // handler.
            MenuDelphi.Executer("AtelierEditionsArretTraitement", "");
        }

        #endregion

        #region AtelierEditionsDemandeTravauxPoste

        /// <summary>
        /// Accès à l'Atelier - Edition différé - Demande travaux poste
        /// </summary>
        public static ICommand AtelierEditionsDemandeTravauxPosteCommand
        {
            get
            {
                if (_atelierEditionsDemandeTravauxPosteCommand == null)
                {
                    // First of three work-request commands for the workstation, office and
                    // workshop variants. Each has its own field and key.
                    _atelierEditionsDemandeTravauxPosteCommand = new UIDelegateCommand("AtelierEditionsDemandeTravauxPoste",
                                                                         typeof(CommandMenuManager),
                                                                         commandParameter => AtelierEditionsDemandeTravauxPosteCommandExecuted());
                }
                return _atelierEditionsDemandeTravauxPosteCommand;
            }
        }

        /// <summary>
        /// Accès à l'Atelier - Edition différé - Demande travaux poste
        /// </summary>
        private static void AtelierEditionsDemandeTravauxPosteCommandExecuted()
        {
            // Requests the workstation work-request action.
            MenuDelphi.Executer("AtelierEditionsDemandeTravauxPoste", "");
        }

        #endregion

        #region AtelierEditionsDemandeTravauxBureau

        /// <summary>
        /// Ajouter l'accès à Atelier: éditions demande travaux bureau
        /// </summary>
        public static ICommand AtelierEditionsDemandeTravauxBureauCommand
        {
            get
            {
                if (_atelierEditionsDemandeTravauxBureauCommand == null)
                {
                    // Office variant of the work-request command.
                    _atelierEditionsDemandeTravauxBureauCommand = new UIDelegateCommand("AtelierEditionsDemandeTravauxBureau",
                                                                         typeof(CommandMenuManager),
                                                                         commandParameter => AtelierEditionsDemandeTravauxBureauCommandExecuted());
                }
                return _atelierEditionsDemandeTravauxBureauCommand;
            }
        }

        /// <summary>
        /// Accès à "Atelier: éditions demande travaux bureau" 
        /// </summary>
        private static void AtelierEditionsDemandeTravauxBureauCommandExecuted()
        {
            // Forwards the office work-request key.
            MenuDelphi.Executer("AtelierEditionsDemandeTravauxBureau", "");
        }

        #endregion

        #region AtelierEditionsDemandeTravauxAtelier

        /// <summary>
        /// Ajouter l'accès à Atelier: éditions demande travaux atelier
        /// </summary>
        public static ICommand AtelierEditionsDemandeTravauxAtelierCommand
        {
            get
            {
                if (_atelierEditionsDemandeTravauxAtelierCommand == null)
                {
                    // Workshop variant of the work-request command.
                    _atelierEditionsDemandeTravauxAtelierCommand = new UIDelegateCommand("AtelierEditionsDemandeTravauxAtelier",
                                                                         typeof(CommandMenuManager),
                                                                         commandParameter => AtelierEditionsDemandeTravauxAtelierCommandExecuted());
                }
                return _atelierEditionsDemandeTravauxAtelierCommand;
            }
        }

        /// <summary>
        /// Accès à "Atelier: éditions demande travaux atelier" 
        /// </summary>
        private static void AtelierEditionsDemandeTravauxAtelierCommandExecuted()
        {
           // Forwards the workshop work-request key.
           MenuDelphi.Executer("AtelierEditionsDemandeTravauxAtelier", "");
        }

        #endregion

        #region AtelierEditionsTraitementDemandeTravauxPoste

        /// <summary>
        /// Ajouter l'accès à Atelier: éditions traitement demande travaux poste
        /// </summary>
        public static ICommand AtelierEditionsTraitementDemandeTravauxPosteCommand
        {
            get
            {
                if (_atelierEditionsTraitementDemandeTravauxPosteCommand == null)
                {
                    // The three work-request processing commands follow, again one per
                    // workstation, office and workshop, each caching its own instance.
                    _atelierEditionsTraitementDemandeTravauxPosteCommand = new UIDelegateCommand("AtelierEditionsTraitementDemandeTravauxPoste",
                                                                         typeof(CommandMenuManager),
                                                                         commandParameter => AtelierEditionsTraitementDemandeTravauxPosteCommandExecuted());
                }
                return _atelierEditionsTraitementDemandeTravauxPosteCommand;
            }
        }

        /// <summary>
        /// Accès à "Atelier: éditions traitement demande travaux poste" 
        /// </summary>
        private static void AtelierEditionsTraitementDemandeTravauxPosteCommandExecuted()
        {
            // Requests processing of workstation work requests.
            MenuDelphi.Executer("AtelierEditionsTraitementDemandeTravauxPoste", "");
        }

        #endregion

        #region AtelierEditionsTraitementDemandeTravauxBureau

        /// <summary>
        /// Ajouter l'accès à Atelier: éditions traitement demande travaux bureau
        /// </summary>
        public static ICommand AtelierEditionsTraitementDemandeTravauxBureauCommand
        {
            get
            {
                if (_atelierEditionsTraitementDemandeTravauxBureauCommand == null)
                {
                    // Office variant of the processing command.
                    _atelierEditionsTraitementDemandeTravauxBureauCommand = new UIDelegateCommand("AtelierEditionsTraitementDemandeTravauxBureau",
                                                                         typeof(CommandMenuManager),
                                                                         commandParameter => AtelierEditionsTraitementDemandeTravauxBureauCommandExecuted());
                }
                return _atelierEditionsTraitementDemandeTravauxBureauCommand;
            }
        }

        /// <summary>
        /// Accès à "Atelier: éditions traitement demande travaux bureau" 
        /// </summary>
        private static void AtelierEditionsTraitementDemandeTravauxBureauCommandExecuted()
        {
            // Requests processing of office work requests.
            MenuDelphi.Executer("AtelierEditionsTraitementDemandeTravauxBureau", "");
        }

        #endregion

        #region AtelierEditionsTraitementDemandeTravauxAtelier

        /// <summary>
        /// Ajouter l'accès à Atelier: éditions traitement demande travaux atelier
        /// </summary>
        public static ICommand AtelierEditionsTraitementDemandeTravauxAtelierCommand
        {
            get
            {
                if (_atelierEditionsTraitementDemandeTravauxAtelierCommand == null)
                {
                    // Workshop variant of the processing command.
                    _atelierEditionsTraitementDemandeTravauxAtelierCommand = new UIDelegateCommand("AtelierEditionsTraitementDemandeTravauxAtelier",
                                                                         typeof(CommandMenuManager),
                                                                         commandParameter => AtelierEditionsTraitementDemandeTravauxAtelierCommandExecuted());
                }
                return _atelierEditionsTraitementDemandeTravauxAtelierCommand;
            }
        }

        /// <summary>
        /// Accès à "Atelier: éditions traitement demande travaux atelier" 
        /// </summary>
        private static void AtelierEditionsTraitementDemandeTravauxAtelierCommandExecuted()
        {
            // Requests processing of workshop work requests. This is the last key in the workshop
            // group.
            MenuDelphi.Executer("AtelierEditionsTraitementDemandeTravauxAtelier", "");
        }

        #endregion

        #endregion

        #region DictionnaireFormesEtats

        /// <summary>
        /// Gestion des dictionnaires des formes-états
        /// </summary>
        public static ICommand DictionnairesFormesEtatsCommand
        {
            get
            {
                if (_dictionnairesFormesEtatsCommand == null)
                {
                    // Form-state dictionary commands begin here. They keep the same lazy pattern,
                    // but their name strings end in "Command" again.
                    _dictionnairesFormesEtatsCommand = new UIDelegateCommand("DictionnairesFormesEtatsCommand", 
                                                        typeof(CommandMenuManager),
                        commandParameter => DictionnairesFormesEtatsCommandExecuted());
                }
                return _dictionnairesFormesEtatsCommand;
            }
        }

        /// <summary>
        /// CommandExecuted
        /// </summary>
        private static void DictionnairesFormesEtatsCommandExecuted()
        {
            // Opens dictionary management by key rather than through a UIFormProxy, so no .NET
            // form type is involved.
            MenuDelphi.Executer("DictionnairesFormesEtats", "");
        }

        #endregion

        #region SauvegardeEtatsFormes

        /// <summary>
        ///     Commande : ajouter l'action 'Sauvegarder les formes-états'
        /// </summary>
        public static ICommand SauvegardeEtatsFormesCommand
        {
            get
            {
                if (_sauvegardeEtatsFormesCommand == null)
                {
                    // Lazily built. The parameter is dropped, so the save covers whatever the
                    // receiving action chooses, not anything selected in the menu.
                    _sauvegardeEtatsFormesCommand = new UIDelegateCommand("SauvegardeEtatsFormesCommand",
                        typeof(CommandMenuManager),
                        commandParameter => SauvegardeEtatsFormesCommandExecuted());
                }
                return _sauvegardeEtatsFormesCommand;
            }
        }

        /// <summary>
        ///     Sauvegarde des formes-états
        /// </summary>
        private static void SauvegardeEtatsFormesCommandExecuted()
        {
            // Requests the save of the form-states by key.
            MenuDelphi.Executer("SauvegardeEtatsFormes", "");
        }
        #endregion

        #region RemonterEtatsFormes
        /// <summary>
        ///     Commande : ajouter l'action 'Remonter les formes-états'
        /// </summary>
        public static ICommand RemonterEtatsFormesCommand
        {
            get
            {
                if (_remonterEtatsFormesCommand == null)
                {
                    // Built like the save command with its own cached field.
                    _remonterEtatsFormesCommand = new UIDelegateCommand("RemonterEtatsFormesCommand",
                                                  typeof(CommandMenuManager),
                                                  commandParameter => RemonterEtatsFormesCommandExecuted());
                }
                return _remonterEtatsFormesCommand;
            }
        }

        /// <summary>
        ///     Remonter les formes-états
        /// </summary>
        private static void RemonterEtatsFormesCommandExecuted()
        {
            // Requests the upload of form-states.
            MenuDelphi.Executer("RemonterEtatsFormes", "");
        }
        #endregion

        #region SauvegardeAutomatiqueGEZ
        /// <summary>
        ///     Commande : ajouter l'action 'Sauvegarde automatique du GEZ'
        /// </summary>
        public static ICommand SauvegardeAutomatiqueGEZCommand
        {
            get
            {
                if (_sauvegardeAutomatiqueGEZCommand == null)
                {
                    // Lazily built command for the automatic GEZ save.
                    _sauvegardeAutomatiqueGEZCommand = new UIDelegateCommand("SauvegardeAutomatiqueGEZCommand",
                                                       typeof(CommandMenuManager),
                                                       commandParameter => SauvegardeAutomatiqueGEZCommandExecuted());
                }
                return _sauvegardeAutomatiqueGEZCommand;
            }
        }

        /// <summary>
        ///     Sauvegarde automatique du GEZ
        /// </summary>
        private static void SauvegardeAutomatiqueGEZCommandExecuted()
        {
            // Forwards the automatic GEZ save key. The value "GEZ" is used only as part of the key
            // string here.
            MenuDelphi.Executer("SauvegardeAutomatiqueGEZ", "");
        }
        #endregion

        #region RechercherVariable
        /// <summary>
        ///     Commande : ajouter l'action 'Rechercher une variable'
        /// </summary>
        public static ICommand RechercherVariableCommand
        {
            get
            {
                if (_rechercherVariableCommand == null)
                {
                    // Lazily built command for the variable search.
                    _rechercherVariableCommand = new UIDelegateCommand("RechercherVariableCommand",
                                                 typeof(CommandMenuManager),
                                                 commandParameter => RechercherVariableCommandExecuted());
                }
                return _rechercherVariableCommand;
            }
        }

        /// <summary>
        ///     rechercher une variable
        /// </summary>
        private static void RechercherVariableCommandExecuted()
        {
            // Passes no search term. The second argument is left empty like every other Executer
            // call, so any input has to be gathered after the call.
            MenuDelphi.Executer("RechercherVariable", "");
        }
        #endregion

        #region RechercherLienDictionnaire
        /// <summary>
        ///     Commande : ajouter l'action 'Rechercher lien dictionnaire'
        /// </summary>
        public static ICommand RechercherLienDictionnaireCommand
        {
            get
            {
                if (_rechercherLienDictionnaireCommand == null)
                {
                    // Lazily built command for the dictionary-link search.
                    _rechercherLienDictionnaireCommand = new UIDelegateCommand("RechercherLienDictionnaireCommand",
                                                         typeof(CommandMenuManager),
                                                         commandParameter => RechercherLienDictionnaireCommandExecuted());
                }
                return _rechercherLienDictionnaireCommand;
            }
        }

        /// <summary>
        ///     Rechercher lien dictionnaire
        /// </summary>
        private static void RechercherLienDictionnaireCommandExecuted()
        {
            // Requests the dictionary-link search by key.
            MenuDelphi.Executer("RechercherLienDictionnaire", "");
        }
        #endregion

        #region ForcerCalculDictionnaires
        /// <summary>
        ///     Commande : ajouter l'action 'Forcer calcul dictionnaire'
        /// </summary>
        public static ICommand ForcerCalculDictionnairesCommand
        {
            get
            {
                if (_forcerCalculDictionnairesCommand == null)
                {
                    // Lazily built command for the forced dictionary calculation.
                    _forcerCalculDictionnairesCommand = new UIDelegateCommand("ForcerCalculDictionnairesCommand",
                                                         typeof(CommandMenuManager),
                                                         commandParameter => ForcerCalculDictionnairesCommandExecuted());
                }
                return _forcerCalculDictionnairesCommand;
            }
        }

        /// <summary>
        ///     Forcer calcul dictionnaire
        /// </summary>
        private static void ForcerCalculDictionnairesCommandExecuted()
        {
            // Forces the dictionary calculation through the key alone. No dictionary is named by
            // this handler.
            MenuDelphi.Executer("ForcerCalculDictionnaires", "");
        }
        #endregion

        #region DictionnairesACalculerEntreeDossier

        /// <summary>
        ///     Commande : ajouter l'action 'Dictionnaires à calculer à l'entree dossier'
        /// </summary>
        public static ICommand DictionnairesACalculerEntreeDossierCommand
        {
            get
            {
                if (_dictionnairesACalculerEntreeDossierCommand == null)
                {
                    // Lazily built command for the dictionaries calculated at file entry.
                    _dictionnairesACalculerEntreeDossierCommand = new UIDelegateCommand("DictionnairesACalculerEntreeDossierCommand",
                        typeof(CommandMenuManager),
                        commandParameter => DictionnairesACalculerEntreeDossierCommandExecuted());
                }
                return _dictionnairesACalculerEntreeDossierCommand;
            }
        }

        /// <summary>
        ///      Dictionnaires à calculer à l'entree dossier
        /// </summary>
        private static void DictionnairesACalculerEntreeDossierCommandExecuted()
        {
            // Opens the list of dictionaries to compute on file entry.
            MenuDelphi.Executer("DictionnairesACalculerEntreeDossier", "");
        }

        #endregion


        #region PreferencesEtats
        /// <summary>
        ///     Commande : ajouter l'action 'Préférences des états'
        /// </summary>
        public static ICommand PreferencesEtatsCommand
        {
            get
            {
                if (_preferencesEtatsCommand == null)
                {
                    // Lazily built command for the report preferences.
                    _preferencesEtatsCommand = new UIDelegateCommand("PreferencesEtatsCommand",
                        typeof(CommandMenuManager),
                        commandParameter => PreferencesEtatsCommandExecuted());
                }
                return _preferencesEtatsCommand;
            }
        }

        /// <summary>
        ///      Préférences des états
        /// </summary>
        private static void PreferencesEtatsCommandExecuted()
        {
            // Requests the report preferences action by key.
            MenuDelphi.Executer("PreferencesEtats", "");
        }
        #endregion

        #region DifferenceGENGEZ
        /// <summary>
        ///     Commande : ajouter l'action 'Différence des formes GEN forme GEZ'
        /// </summary>
        public static ICommand DifferenceGENGEZCommand
        {
            get
            {
                if (_differenceGENGEZCommand == null)
                {
                    // Lazily built command for the GEN/GEZ difference.
                    _differenceGENGEZCommand = new UIDelegateCommand("DifferenceGENGEZCommand",
						typeof(CommandMenuManager),
						commandParameter => DifferenceGENGEZCommandExecuted());
                }
                return _differenceGENGEZCommand;
            }
        }

        /// <summary>
        ///      Différence des formes GEN forme GEZ
        /// </summary>
        private static void DifferenceGENGEZCommandExecuted()
        {
            // Requests the comparison between GEN and GEZ forms.
            MenuDelphi.Executer("DifferenceGENGEZ", "");
        }
        #endregion

        #region MiseAJourDtModifEtats
        /// <summary>
        ///     Commande : ajouter l'action 'Mise à jour des dates de modification des états'
        /// </summary>
        public static ICommand MiseAJourDtModifEtatsCommand
        {
            get
            {
                if (_miseAJourDtModifEtatsCommand == null)
                {
                    // Lazily built command for the update of modification dates.
                    _miseAJourDtModifEtatsCommand = new UIDelegateCommand("MiseAJourDtModifEtatsCommand",
                                                    typeof(CommandMenuManager),
                                                    commandParameter => MiseAJourDtModifEtatsCommandExecuted());
                }
                return _miseAJourDtModifEtatsCommand;
            }
        }

        /// <summary>
        ///      Mise à jour des dates de modification des états
        /// </summary>
        private static void MiseAJourDtModifEtatsCommandExecuted()
        {
            // Requests the update of the report modification dates. The handler supplies no date
            // and no selection.
            MenuDelphi.Executer("MiseAJourDtModifEtats", "");
        }
        #endregion


        #region DetecterFormeNonUtiliser

        /// <summary>
        ///     Commande : ajouter l'action '_DetecterFormeNonUtiliserCommand'
        /// </summary>
        public static ICommand DetecterFormeNonUtiliseeCommand
        {
            get
            {
                if (_detecterFormeNonUtiliseeCommand == null)
                {
                    // The name string given here differs in spelling from the property and its
                    // backing field. Code that looks the command up by that string has to use this
                    // exact text.
                    _detecterFormeNonUtiliseeCommand = new UIDelegateCommand("DetecterFormeNonUtiliserCommand", 
                        typeof(CommandMenuManager),
                        commandParameter => DetecterFormeNonUtiliseeCommandExecuted());
                }
                return _detecterFormeNonUtiliseeCommand;
            }
        }

        /// <summary>
        ///     Détecter et supprimer les formes non utilisées
        /// </summary>
        private static void DetecterFormeNonUtiliseeCommandExecuted()
        {
            // Returns to the UIFormProxy route and calls Show, as the user and rights handlers do.
            UIFormProxy<GestionFormeInutiliseeFormProxy>.Instance.Show();
        }

        #endregion

        #region MigrateurForme

        /// <summary>
        ///     Commande : ajouter l'action '_MigrateurFormeCommand'
        /// </summary>
        public static ICommand MigrateurFormeCommand
        {
            get
            {
                if (_migrateurFormeCommand == null)
                {
                    // Lazily built command for the form migrator.
                    _migrateurFormeCommand = new UIDelegateCommand("MigrateurFormeCommand", 
                        typeof(CommandMenuManager),
                        commandParameter => MigrateurFormeCommandExecuted());
                }
                return _migrateurFormeCommand;
            }
        }

        /// <summary>
        ///     Migrateur de formes
        /// </summary>
        private static void MigrateurFormeCommandExecuted()
        {
            // Calls ShowDialog, not Show, on the form migrator proxy.
            UIFormProxy<MigrateurFormeFormProxy>.Instance.ShowDialog();
        }

        #endregion
        
        #region MigrateurEtat

        /// <summary>
        ///     Commande : ajouter l'action '_MigrateurEtatCommand'
        /// </summary>
        public static ICommand MigrateurEtatCommand
        {
            get
            {
                if (_migrateurEtatCommand == null)
                {
                    // Same construction as the form migrator, with its own field.
                    _migrateurEtatCommand = new UIDelegateCommand("MigrateurEtatCommand", 
                        typeof(CommandMenuManager),
                        commandParameter => MigrateurEtatCommandExecuted());
                }
                return _migrateurEtatCommand;
            }
        }

        /// <summary>
        ///     Migrateur d'états
        /// </summary>
        private static void MigrateurEtatCommandExecuted()
        {
            // Opens the state migrator with ShowDialog, like the form migrator.
            UIFormProxy<MigrateurEtatFormProxy>.Instance.ShowDialog();
        }

        #endregion

        #region DéclotureTVA

        /// <summary>
        ///     Commande : ajouter l'action '_DeclotureTVA'
        /// </summary>
        public static ICommand DeclotureTVACommand
        {
            get
            {
                if (_declotureTVACommand == null)
                {
                    // Lazily built command for reopening the VAT declaration.
                    _declotureTVACommand = new UIDelegateCommand("DeclotureTVACommand", 
                        typeof(CommandMenuManager),
                        commandParameter => DeclotureTVACommandExecuted());
                }
                return _declotureTVACommand;
            }
        }

        /// <summary>
        ///     Déclôture TVA
        /// </summary>
        private static void DeclotureTVACommandExecuted()
        {
            // Calls DecloturerDerniereDeclaration on the proxy instead of Show. The call takes no
            // argument, so this handler does not pick the declaration: the proxy does.
            UIFormProxy<DeclotureDeclarationFormProxy>.Instance.DecloturerDerniereDeclaration();
        }

        #endregion

        #region Annuler TVA

        /// <summary>
        ///     Commande : Ajouter l'action 'AnnulerTeletransmission'
        /// </summary>
        public static ICommand AnnulerTeletransmissionTVACommand
        {
            get
            {
                if (_annulerTeletransmissionTVACommand == null)
                {
                    // The lambda ignores the parameter and calls the cancellation handler below.
                    _annulerTeletransmissionTVACommand = new UIDelegateCommand("AnnulerTeletransmissionTVACommand", 
                        typeof(CommandMenuManager),
                        commandParameter => AnnulerTeletenetransmissionTVACommandExecuted());
                }
                return _annulerTeletransmissionTVACommand;
            }
        }

        /// <summary>
        ///     Annuler Teletransmission de la TVA
        /// </summary>
        private static void AnnulerTeletenetransmissionTVACommandExecuted()
        {
            // Calls AfficherTeletransmissionTVA on its proxy. This is another entry point besides
            // Show, and it takes no argument.
            UIFormProxy<AnnulationTeletransmissionTVAFormProxy>.Instance.AfficherTeletransmissionTVA();
        }

        #endregion

        #region HarmoANouveauClientPrest

        /// <summary>
        ///     Commande : ajouter l'action '_HarmoANouveauClientPrestCommand'
        /// </summary>
        public static ICommand HarmoANouveauClientPrestCommand
        {
            get
            {
                if (_harmoANouveauClientPrestCommand == null)
                {
                    // Lazily built command for harmonizing opening balances between client and
                    // provider.
                    _harmoANouveauClientPrestCommand = new UIDelegateCommand("HarmoANouveauClientPrestCommand",
                        typeof(CommandMenuManager),
                        commandParameter => HarmoANouveauClientPrestCommandExecuted());
                }
                return _harmoANouveauClientPrestCommand;
            }
        }

        /// <summary>
        ///     Harmonisation des à-nouveaux client / prestataire.
        /// </summary>
        private static void HarmoANouveauClientPrestCommandExecuted()
        {
            // Opens the harmonization window through the proxy's AfficherFenetre method, with no
            // argument.
            UIFormProxy<HarmoANClientPrestataireFormProxy>.Instance.AfficherFenetre();
        }

        #endregion

        #region Déclôture Exercice

        /// <summary>
        ///     Commande : ajouter l'action '_DeclotureExerciceCommand'
        /// </summary>
        public static ICommand DeclotureExerciceCommand
        {
            get
            {
                if (_declotureExerciceCommand == null)
                {
                    // Lazily built command for reopening a fiscal year.
                    _declotureExerciceCommand = new UIDelegateCommand("DeclotureExerciceCommand", 
                        typeof(CommandMenuManager),
                        commandParameter => DeclotureExerciceCommandExecuted());
                }
                return _declotureExerciceCommand;
            }
        }

        /// <summary>
        ///     Ouvre la déclôture d'exercice
        /// </summary>
        private static void DeclotureExerciceCommandExecuted()
        {
            // Calls OuvrirDeclotureExercice with no argument, so no fiscal year is chosen here.
            UIFormProxy<DeclotureExerciceFormProxy>.Instance.OuvrirDeclotureExercice();
        }

        #endregion

        #region AnnulerArreterMensuel

        /// <summary>
        ///     Commande : ajouter l'action 'Annuler arrêter mensuel'
        /// </summary>
        public static ICommand AnnulerArreterMensuelCommand
        {
            get
            {
                if (_annulerArreterMensuelCommand == null)
                {
                    // Lazily built command for cancelling the journal closing.
                    _annulerArreterMensuelCommand = new UIDelegateCommand("AnnulerArreterMensuelCommand",
                        typeof(CommandMenuManager),
                        commandParameter => AnnulerArreterMensuelCommandExecuted());
                }
                return _annulerArreterMensuelCommand;
            }
        }

        /// <summary>
        ///     Annuler l'arrêté des journaux
        /// </summary>
        private static void AnnulerArreterMensuelCommandExecuted()
        {
            // Opens the journal-closing cancellation form with ShowDialog. The property
            // declarations that follow are plain auto-properties: they stay null until something
            // assigns them and have no lazy creation.
            UIFormProxy<AnnulationArreteJournauxFormProxy>.Instance.ShowDialog();
        }

        #endregion
        
        /// <summary>
        /// Déclotures d'immobilisation
        /// </summary>
        public static ICommand DeclotureImmosCommand { get; set; }


        /// <summary>
        /// Déclôture de stock
        /// </summary>
        public static ICommand DeclotureStocksCommand { get; set; }
    }
}
