using System;
using System.Globalization;
using System.Text;
using System.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ImportPC;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Compta.EnvoiMail;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.Menus
{
    public static partial class CommandMenuManager
    {
        private static void SauvegarderDossierEMailCommandExecuted()
        {
            // A new ObjectContext is created on each call to resolve the mail manager, so nothing
            // is kept between runs. The false argument distinguishes this path from the SL
            // variant, which passes true.
            var manager = new ObjectContext(null).InstanceFor<IEnvoiDossierMailManager>(EnvoiMailManagerHelper.EnvoiMailManagerHelperDefaultDescription);
            var resultManager = manager.OuvrirFenetreEnvoiDossierMail(false);
            // A failed window opening is reported to the user as a warning. It is not thrown.
            if (!resultManager.IsSuccess)
            {
                DialogBox.Warning(resultManager.GetAllViolationMessages());
            }
        }

        /// <summary>
        /// Gets the sauvegarder dossier SL command.
        /// </summary>
        /// <value>The sauvegarder dossier SL command.</value>
        public static ICommand SauvegarderDossierSLCommand
        {
            get
            {
                // The command is created on first access and cached in a static field. Every later
                // access returns the same instance, and the other commands below follow this same
                // pattern.
                if (_sauvegarderDossierSLCommand == null)
                {
                    _sauvegarderDossierSLCommand = new UIDelegateCommand(
                        "SauvegarderDossierSLCommand",
                        typeof(CommandMenuManager),
                        commandParameter => SauvegarderDossierSLCommandExecuted());
                }

                return _sauvegarderDossierSLCommand;
            }
        }

        private static void SauvegarderDossierSLCommandExecuted()
        {
            var manager = new ObjectContext(null).InstanceFor<IEnvoiDossierMailManager>(EnvoiMailManagerHelper.EnvoiMailManagerHelperDefaultDescription);
            // This is the same flow as the mail command, but it passes true to
            // OuvrirFenetreEnvoiDossierMail.
            var resultManager = manager.OuvrirFenetreEnvoiDossierMail(true);
            if (!resultManager.IsSuccess)
            {
                DialogBox.Warning(resultManager.GetAllViolationMessages());
            }
        }

        /// <summary>
        /// Gets the remonter dossier automatique command.
        /// </summary>
        /// <value>
        /// The remonter dossier automatique command.
        /// </value>
        public static ICommand RemonterDossierAutomatiqueCommand
        {
            get
            {
                if (_remonterDossierAutomatiqueCommand == null)
                {
                    _remonterDossierAutomatiqueCommand = new UIDelegateCommand(
                        "RemonterDossierAutomatiqueCommand",
                        typeof(CommandMenuManager),
                        commandParameter => RemonterDossierAutomatiqueCommandExecuted(commandParameter));
                }

                return _remonterDossierAutomatiqueCommand;
            }
        }

        /// <summary>
        /// Logique de déclenchement de la commande de remontée du dossier automatique.
        /// </summary>
        /// <param name="commandParameter">Arguments nécésaires à l'exécution de la commande.
        /// <paramref name="commandParameter"/> attend un parametre de type <see cref="string[]"/> avec en :
        /// <list type="bullet">
        ///     <item>
        ///         <description> valeur 1, le code du dossier à remonter. </description>
        ///     </item>
        ///     <item>
        ///         <description> valeur 2, le type du paramétrage de la sauvegarde que l'on souhaite remontée. </description>
        ///     </item>
        ///     <item>
        ///         <description> optionnelle valeur 3, l'id du paramétrage de la sauvegarde que l'on souhaite remontée. </description>
        ///     </item>
        /// </list>
        /// </param>
        private static void RemonterDossierAutomatiqueCommandExecuted(object commandParameter = null)
        {
            string[] strParams = null;
            // Anything that is not a string[], including null, falls back to the legacy manual
            // upload menu with no arguments.
            if (commandParameter != null && commandParameter is string[])
            {
                strParams = commandParameter as string[];
            }

            if (strParams == null)
            {
                // With no parameters, the upload runs through the legacy menu, which asks the user
                // for its own input.
                MenuDelphi.Executer("miRemonterSocie", string.Empty);
                return;
            }

            // Fewer than two entries, or an empty folder code, makes the method return without
            // doing anything and without reporting an error.
            if (strParams.Length >= 2 && !string.IsNullOrEmpty(strParams[0]))
            {
                string erreur = ApplicationResources.Instance.GetStringByLanguage("Common.Sauvegarde.ErreurParametrageFourni", CultureInfo.CurrentUICulture, "'RemonterDossierAutomatiqueCommandExecuted(object commandParameter)'");
                StringBuilder paramForDelphi = new StringBuilder();
                // The fields are joined with separateurCmdSvg in a fixed order: database name,
                // domain id, user login, folder code, type, parameter id. The legacy side reads
                // them by position, so this order must not change.
                paramForDelphi.Append(ClientContext.Current.DataBaseName);
                paramForDelphi.Append(separateurCmdSvg);
                paramForDelphi.Append(ClientContext.Current.DomainId);
                paramForDelphi.Append(separateurCmdSvg);
                paramForDelphi.Append(ClientContext.Current.AuthenticatedUser.Login);
                paramForDelphi.Append(separateurCmdSvg);
                paramForDelphi.Append(strParams[0]);
                int intIdType = -1;
                // A non-numeric type is sent as 0 rather than being left out. The field count then
                // stays at six and the positions do not shift.
                if (int.TryParse(strParams[1], out intIdType))
                {
                    paramForDelphi.Append(separateurCmdSvg);
                    paramForDelphi.Append(intIdType);   // on passe le type du paramétrage concernée par la sauvegarde à réaliser
                }
                else
                {
                    paramForDelphi.Append(separateurCmdSvg);
                    paramForDelphi.Append(0);   // 0 comme valeur par défaut si pas bonne valeur passée
                }
                int intIdParam = -1;
                // The third entry is optional. When it is absent or non-numeric, 0 is sent, so the
                // string always has six fields.
                if (strParams.Length >= 3 && int.TryParse(strParams[2], out intIdParam))
                {
                    paramForDelphi.Append(separateurCmdSvg);
                    paramForDelphi.Append(intIdParam);   // on passe l'id du paramétrage concernée par la sauvegarde à réaliser
                }
                else
                {
                    paramForDelphi.Append(separateurCmdSvg);
                    // 0 si pas valable
                    paramForDelphi.Append(0);
                }

                // The message built at the start of the method is replaced here by the legacy
                // return value. Only what the legacy call returns decides whether an exception is
                // thrown.
                erreur = MenuDelphi.Executer("miFichierRemonterTransfPS", paramForDelphi.ToString());
                // A non-empty return is treated as a failure and raised as
                // InvalidOperationException. Callers of this command must be prepared to catch it;
                // nothing here catches it.
                if (!string.IsNullOrEmpty(erreur))
                {
                    // il y a eu un souci côté Delphi, on signale une exception aux appelants en levant une Exception. il faudra la gérer coté appelant.
                    throw new InvalidOperationException(erreur);
                }
            }
        }

        /// <summary>
        /// Gets the sauvegarder dossier automatique command.
        /// </summary>
        /// <value>
        /// The sauvegarder dossier automatique command.
        /// </value>
        public static ICommand SauvegarderDossierAutomatiqueCommand
        {
            get
            {
                if (_sauvegarderDossierAutomatiqueCommand == null)
                {
                    _sauvegarderDossierAutomatiqueCommand = new UIDelegateCommand(
                        "SauvegarderDossierAutomatiqueCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => SauvegarderDossierAutomatiqueCommandExecuted(commandParameter));
                }

                return _sauvegarderDossierAutomatiqueCommand;
            }
        }

        /// <summary>
        /// Permet de récupérer le gestionnaire de sélection d'une entrée dossier <see cref="ChoixEntreeDossierSelectionCmd"/>
        /// </summary>
        public static ChoixEntreeDossierSelectionCmd ChoixEntreeDossierSelectionCommand { get; set; }

        /// <summary>
        /// Permet de récupérer le gestionnaire d'entrée dossier <see cref="ChoixEntreeDossierContexteHorsDossierCmd"/>
        /// </summary>
        public static ChoixEntreeDossierContexteHorsDossierCmd ChoixEntreeDossierContexteHorsDossierCommand { get; set; }

        /// <summary>
        /// Logique de déclenchement de la commande de sauvegarde automatique, éventuellement ciblée sur un paramétrage de sauvegarde.
        /// Le dossier est sélectionné avant la sauvegarde, puis on revient dans le contexte hors dossier,
        /// et le dossier est rouvert si <see cref="SauvegardeParam.DeclencherEntreeDossierApresSauvegarde"/> est à true.
        /// </summary>
        /// <param name="commandParameter">
        ///     Arguments nécésaires à l'exécution de la commande.
        ///     <paramref name="commandParameter"/> attend un parametre de type <see cref="string[]"/> avec en :
        ///     <list type="bullet">
        ///         <item>
        ///             <description> valeur 1, le code transmis à la sauvegarde. </description>
        ///         </item>
        ///         <item>
        ///             <description> valeur 2, le code du dossier à sélectionner. </description>
        ///         </item>
        ///         <item>
        ///             <description> valeur 3, l'id du paramétrage de la sauvegarde que l'on souhaite jouer. </description>
        ///         </item>
        ///         <item>
        ///             <description> optionnelle valeur 4, le type du paramétrage de sauvegarde. </description>
        ///         </item>
        ///     </list>
        ///     <paramref name="commandParameter"/> attend aussi un parametre de type <see cref="SauvegardeParam"/> contenant :
        ///     <list type="bullet">
        ///         <item>
        ///             <description> [<see cref="SauvegardeParam.TypeEntreeDossier"/>] le type d'entrée dossier souhaité. </description>
        ///         </item>
        ///         <item>
        ///             <description> [<see cref="SauvegardeParam.DeclencherEntreeDossierApresSauvegarde"/>]
        ///             booléen permettant de savoir si l'on souhaite ouvrir le dossier. </description>
        ///         </item>
        ///         <item>
        ///             <description> [<see cref="SauvegardeParam.BusinessResult"/>] le retour du message du traitement, en erreur si un message existe. </description>
        ///         </item>
        ///         <item>
        ///             <description> [<see cref="SauvegardeParam.Params"/>]
        ///             optionnellement les params sous forme de <see cref="string[]"/>. </description>
        ///         </item>
        ///     </list>
        /// </param>
        private static void SauvegarderDossierAutomatiqueCommandExecuted(object commandParameter = null)
        {
            // Only the parameterless call, the plain menu click, is refused while tabs are open.
            // Calls that carry a SauvegardeParam or a string[] go on even with open presenters,
            // because they select the folder themselves.
            if (UIManager.DefaultPresenter.Count > 0 && commandParameter == null)
            {
                // Cas d'un dossier ouvert déjà avec on tente de faire une sauvegarde automatique : refus car cela provoquerait des erreurs en cascades.
                DialogBox.Warning("Common.Forms.MsgAvertissementFermerAutresOnglets");
                return;
            }

            SauvegardeParam sauvegardeParams = null;
            string[] strParams = null;

            // A SauvegardeParam is used as given. Any other parameter, including a bare string[]
            // or null, gets default settings: standard folder entry, no reopening after the save,
            // and a fresh BusinessResult. Without this default, the Merge and AddError calls
            // further down would have no result to write to.
            if (commandParameter != null && commandParameter is SauvegardeParam)
            {
                sauvegardeParams = commandParameter as SauvegardeParam;
            }
            else
            {
                sauvegardeParams = new SauvegardeParam();
                sauvegardeParams.TypeEntreeDossier = TypeEntreeDossier.EntreeClassique;
                sauvegardeParams.DeclencherEntreeDossierApresSauvegarde = false;
                sauvegardeParams.BusinessResult = new BusinessResult();
                sauvegardeParams.Params = null;
            }

            // A string[] passed directly takes precedence. Otherwise the array is read from
            // SauvegardeParam.Params. If neither is present, the legacy automatic save menu opens
            // instead and nothing is selected.
            if (commandParameter != null && commandParameter is string[])
            {
                strParams = commandParameter as string[];
            }
            else if (sauvegardeParams.Params != null && sauvegardeParams.Params is string[])
            {
                strParams = sauvegardeParams.Params as string[];
            }

            if (strParams == null)
            {
                // With no parameters, the legacy automatic save menu opens and handles everything
                // itself.
                MenuDelphi.Executer("miFichierSauvegardeautomatique", string.Empty);
                return;
            }

            // At least three entries are needed, and the first two must be non-empty. When this
            // check fails, the method ends silently: no folder is selected and no error is added
            // to the BusinessResult.
            if (strParams.Length >= 3 && (!string.IsNullOrEmpty(strParams[0]) && !string.IsNullOrEmpty(strParams[1])))
            {
                string codeDossier = strParams[1];

                // The folder must be selected before the legacy save runs. If the selection fails,
                // the save is skipped entirely, and because the finally block is skipped too, the
                // context is not switched back.
                sauvegardeParams.BusinessResult.Merge(ChoixEntreeDossierSelectionCommand.Invoke(codeDossier, sauvegardeParams.TypeEntreeDossier));

                if (sauvegardeParams.BusinessResult.IsSuccess)
                {
                    try
                    {
                        // The flag stays off for the whole legacy save and is set back to true
                        // only in the finally below. Anything that checks it during the save sees
                        // updates to the folder's modification date as disallowed.
                        AutoriseMajDtModifDossier = false;
                        // ajout du code de la sauvegarde automatique à effectuer ; perdur chez delphi, on appel donc l'evenement delphi et non pas le surclassement en C#
                        // ajout d'un code idParamSvg et TypeParamSvg permettant d'identifier quel paramétrage jouer.
                        string erreur = string.Empty;
                        int idParam = -1;

                        // When the third entry parses as an int, the string sent is "code",
                        // separator, id, separator, type. For example, code "ABC" with id "12" and
                        // no fourth entry gives ABC, separator, 12, separator, 0. Otherwise only
                        // the code is sent, with no separators.
                        if (int.TryParse(strParams[2], out idParam))
                        {
                            StringBuilder paramForDelphi = new StringBuilder();
                            paramForDelphi.Append(strParams[0]);
                            paramForDelphi.Append(separateurCmdSvg);
                            // The original text of the third entry is appended here, not the
                            // parsed idParam. Both have already been confirmed to represent the
                            // same integer.
                            paramForDelphi.Append(strParams[2]); // idParam
                            int flgType = -1;
                            // The fourth entry is optional. A missing or non-numeric type is sent
                            // as 0, so the legacy side always receives three fields when an id is
                            // present.
                            if (strParams.Length >= 4 && int.TryParse(strParams[3], out flgType))
                            {
                                paramForDelphi.Append(separateurCmdSvg);
                                paramForDelphi.Append(flgType); // le type de paramétrage à jouer
                            }
                            else
                            {
                                paramForDelphi.Append(separateurCmdSvg);
                                paramForDelphi.Append(0); // 0 si pas valable
                            }
                            // The legacy handler is called directly by its menu name, so the
                            // legacy implementation handles the save. Its return value is an error
                            // message, or the path of a produced file.
                            erreur = MenuDelphi.Executer("miFichierSauvegardeTransfPS", paramForDelphi.ToString());
                        }
                        else
                        {
                            erreur = MenuDelphi.Executer("miFichierSauvegardeTransfPS", strParams[0]);
                        }

                        if (!string.IsNullOrEmpty(erreur))
                        {
                            bool erreurChemin = false;
                            try
                            {
                                Uri uri = null;
                                // A non-empty return is not always an error. A string ending in
                                // ".SVG" that parses as a file URI is taken as the path of the
                                // file the save produced, and it is stored in
                                // FichierResultatSauvegarde. Any other non-empty string is
                                // recorded as an unexpected error in the BusinessResult.
                                if (erreur.EndsWith(".SVG", StringComparison.OrdinalIgnoreCase)
                                    && Uri.TryCreate(erreur, UriKind.RelativeOrAbsolute, out uri)
                                    && uri != null && uri.IsFile)
                                {
                                    // scénario "normal", on s'attend à ce qu'il renvoi une chaine de caractère en cas de besoin avec le chemin du fichier crée en SVG
                                    sauvegardeParams.FichierResultatSauvegarde = erreur;
                                    erreurChemin = true;
                                }
                            }
                            catch (InvalidOperationException)
                            {
                            }

                            // erreurChemin is true only when the returned string was accepted as a
                            // result file path. It is false when nothing matched, and also when
                            // the check threw InvalidOperationException, which is swallowed above.
                            if (!erreurChemin)
                            {
                                sauvegardeParams.BusinessResult.AddError(COBusinessErrorKinds.ErreurInattendue, erreur);
                            }
                        }
                    }
                    finally
                    {
                        // The finally block always returns to the out-of-folder context and
                        // restores AutoriseMajDtModifDossier, even when the legacy save call
                        // throws. A folder is never left open, and the flag is never left off,
                        // after a failed save.
                        TraitementFinalisationSauvegardeDossierAuto(sauvegardeParams, strParams[1]);
                        AutoriseMajDtModifDossier = true;
                    }
                }
            }
        }

        /// <summary>
        /// Réalise le traitement de fin de sauvegarde
        /// </summary>
        /// <param name="aParam">paramètre de la commande de sauvegarde</param>
        /// <param name="codeDossier">code du dossier à sauvegarder</param>
        private static void TraitementFinalisationSauvegardeDossierAuto(SauvegardeParam aParam, string codeDossier)
        {
            // The ribbon rights are read before leaving the folder context. Reopening the folder
            // below can re-enable these ribbons, so they are disabled again using the values
            // captured here.
            bool droitsTransverseSupport = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Composites.RubanSupport);
            bool droitsRubanAdministration = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Composites.RubanAdministration);
            bool droitRubanConception = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Composites.RubanConception);

            // on declenche dans tous les cas le retour dans le mode où nous ne sommes pas connectés à un dosse, quoi qu'il arrive
            aParam.BusinessResult.Merge(ChoixEntreeDossierContexteHorsDossierCommand.Invoke());

            // Reopening happens only when the caller asked for it. The return to the out-of-folder
            // context happens in every case.
            if (aParam.DeclencherEntreeDossierApresSauvegarde)
            {
                // The folder is reopened with the from-selection entry type, whatever
                // TypeEntreeDossier was used to select it before the save. Errors from reopening
                // are merged into the same BusinessResult.
                aParam.BusinessResult.Merge(ChoixEntreeDossierHelper.OuvrirDossier(codeDossier, TypeEntreeDossier.EntreeClassique));

                // Each ribbon the user has no right to is switched off after reopening. Ribbons
                // the user does have rights to are left as the reopening set them.
                if (!droitsTransverseSupport)
                {
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.RubanSupport, false);
                }

                if (!droitsRubanAdministration)
                {
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.RubanAdministration, false);
                }

                if (!droitRubanConception)
                {
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.RubanConception, false);
                }
            }
        }

        /// <summary>
        /// Gets the sauvegarder dossier automatique par utilisateur command.
        /// </summary>
        /// <value>
        /// The sauvegarder dossier automatique command.
        /// </value>
        public static ICommand SauvegarderDossierAutomatiqueIndivCommand
        {
            get
            {
                if (_sauvegarderDossierAutomatiqueIndivCommand == null)
                {
                    _sauvegarderDossierAutomatiqueIndivCommand = new UIDelegateCommand(
                        "SauvegarderDossierAutomatiqueIndivCommand",
                        typeof(CommandMenuManager),
                        (commandParameter) => SauvegarderDossierAutomatiqueIndivCommandExecuted());
                }

                return _sauvegarderDossierAutomatiqueIndivCommand;
            }
        }

        /// <summary>
        /// Méthode d'ouverture de l'IHM de sauvegarde automatique par utilisateur
        /// </summary>
        private static void SauvegarderDossierAutomatiqueIndivCommandExecuted()
        {
            // Per-user automatic backup settings are refused while any tab is open, with the same
            // warning as the automatic save. The legacy options menu runs only when no presenter
            // is open.
            if (UIManager.DefaultPresenter.Count > 0)
            {
                // Cas d'un dossier ouvert déjà avec on tente de faire une sauvegarde automatique : refus car cela provoquerait des erreurs en cascades.
                DialogBox.Warning("Common.Forms.MsgAvertissementFermerAutresOnglets");
                return;
            }

            MenuDelphi.Executer("miOptionsSauvegardeautomatique", "");
        }

        /// <summary>
        /// Gets the remonter dossier command.
        /// </summary>
        /// <value>The remonter dossier command.</value>
        public static ICommand RemonterDossierCommand
        {
            get
            {
                if (_remonterDossierCommand == null)
                {
                    _remonterDossierCommand = new UIDelegateCommand(
                        "RemonterDossierCommand",
                        typeof(CommandMenuManager),
                        commandParameter => RemonterDossierCommandExecuted());
                }

                return _remonterDossierCommand;
            }
        }

        private static void RemonterDossierCommandExecuted()
        {
            MenuDelphi.Executer("miRemonterSocie", string.Empty);
        }

        /// <summary>
        /// Gets the supprimer dossier command.
        /// </summary>
        /// <value>The supprimer dossier command.</value>
        public static ICommand SupprimerDossierCommand
        {
            get
            {
                if (_supprimerDossierCommand == null)
                {
                    _supprimerDossierCommand = new UIDelegateCommand(
                        "SupprimerDossierCommand",
                        typeof(CommandMenuManager),
                        commandParameter => SupprimerDossierCommandExecuted());
                }

                return _supprimerDossierCommand;
            }
        }

        private static void SupprimerDossierCommandExecuted()
        {
            MenuDelphi.Executer("miSupprimerSocie", string.Empty);
        }

        /// <summary>
        /// Gets the ecran accueil command.
        /// </summary>
        /// <value>The ecran accueil command.</value>
        public static ICommand EcranAccueilCommand
        {
            get
            {
                if (_ecranAccueilCommand == null)
                {
                    _ecranAccueilCommand = new UIDelegateCommand(
                        "EcranAccueilCommand",
                        typeof(CommandMenuManager),
                        commandParameter => EcranAccueilCommandExecuted());
                }

                return _ecranAccueilCommand;
            }
        }

        private static void EcranAccueilCommandExecuted()
        {
            MenuDelphi.Executer("iwtbEcranAccueil", string.Empty);
        }

        /// <summary>
        /// Gets the site du comptable command.
        /// </summary>
        /// <value>The site du comptable command.</value>
        public static ICommand SiteDuComptableCommand
        {
            get
            {
                if (_siteDuComptableCommand == null)
                {
                    _siteDuComptableCommand = new UIDelegateCommand(
                        "SiteDuComptableCommand",
                        typeof(CommandMenuManager),
                        commandParameter => SiteDuComptableCommandExecuted());
                }

                return _siteDuComptableCommand;
            }
        }

        private static void SiteDuComptableCommandExecuted()
        {
            // The accountant's site address is passed to the shell as is, which opens it with the
            // system's default handler.
            System.Diagnostics.Process.Start(InfosDiversesMenu.Instance.UrlSiteDuComptable);
        }

        /// <summary>
        /// Gets the parametrage exercice command.
        /// </summary>
        /// <value>The parametrage exercice command.</value>
        public static ICommand ParametrageExerciceCommand
        {
            get
            {
                if (_parametrageExerciceCommand == null)
                {
                    _parametrageExerciceCommand = new UIDelegateCommand(
                        "ParametrageExerciceCommand",
                        typeof(CommandMenuManager),
                        commandParameter => ParametrageExerciceCommandExecuted());
                }

                return _parametrageExerciceCommand;
            }
        }

        private static void ParametrageExerciceCommandExecuted()
        {
            // Form proxies are singletons taken from UIFormProxy. Show opens the form without
            // blocking, while the partner-mode and work-period screens use ShowDialog and wait
            // until they are closed.
            Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercicesFormProxy frmProxy = Lanlavik.Windows.UIFormProxy<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercicesFormProxy>.Instance;
            frmProxy.Show();
        }

        /// <summary>
        /// Gets the exercices mode partenaire command.
        /// </summary>
        /// <value>The paramétrage des exercices en mode partenaire command.</value>
        public static ICommand ExercicesModePartenaireCommand
        {
            get
            {
                if (_exercicesModePartenaire == null)
                {
                    _exercicesModePartenaire = new UIDelegateCommand(
                        "ParametrageExerciceCommand",
                        typeof(CommandMenuManager),
                        commandParameter => ExercicesModePartenaireCommandExecuted());
                }

                return _exercicesModePartenaire;
            }
        }

        private static void ExercicesModePartenaireCommandExecuted()
        {
            Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercicesCollaboratifFormProxy frmProxy = Lanlavik.Windows.UIFormProxy<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercicesCollaboratifFormProxy>.Instance;
            // This is a modal dialog. The command returns only after the partner-mode fiscal year
            // screen is closed.
            frmProxy.ShowDialog();
        }

        /// <summary>
        /// Gets the selection periodes travail command.
        /// </summary>
        /// <value>The selection periodes travail command.</value>
        public static ICommand SelectionPeriodesTravailCommand
        {
            get
            {
                if (_selectionPeriodesTravailCommand == null)
                {
                    _selectionPeriodesTravailCommand = new UIDelegateCommand(
                        "SelectionPeriodesTravailCommand",
                        typeof(CommandMenuManager),
                        commandParameter => SelectionPeriodesTravailCommandExecuted());
                }

                return _selectionPeriodesTravailCommand;
            }
        }

        private static void SelectionPeriodesTravailCommandExecuted()
        {
            Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravailFormProxy frmProxy = Lanlavik.Windows.UIFormProxy<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravailFormProxy>.Instance;
            // This is a modal dialog, so the work period choice is made before any other screen
            // can be used.
            frmProxy.ShowDialog();
        }

        public static ICommand FicheEntrepriseClientAssociesCommand { get; set; }

        /// <summary>
        /// Gets the saisie parametrage PC command.
        /// </summary>
        /// <value>The saisie parametrage PC command.</value>
        public static ICommand SaisieParametragePCCommand
        {
            get
            {
                if (_saisieParametragePCCommand == null)
                {
                    _saisieParametragePCCommand = new UIDelegateCommand(
                        "SaisieParametragePCCommand",
                        typeof(CommandMenuManager),
                        commandParameter => SaisieParametragePCCommandExecuted());
                }

                return _saisieParametragePCCommand;
            }
        }

        private static void SaisieParametragePCCommandExecuted()
        {
            // droits
            RightType? rightTypeCreerModifierCompte =FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Parametres.ParametresCreerModifierCompte);
            // Only full management rights on account creation or modification open the screen. A
            // null right, or any lesser right, shows the not-allowed warning instead.
            if (rightTypeCreerModifierCompte != null && rightTypeCreerModifierCompte == RightType.Update)
            {
                SaisieParametragePCFormProxy frmProxy = Lanlavik.Windows.UIFormProxy<SaisieParametragePCFormProxy>.Instance;
                frmProxy.Show();
            }
            else
            {
                DialogBox.Warning(ApplicationResources.Instance.GetString("Common.Droits.Droits.FonctionaliteNonAutorisee"));
            }
        }

        /// <summary>
        /// Gets the saisie parametrage PC Tableau command.
        /// </summary>
        /// <value>The saisie parametrage PC Tableau command.</value>
        public static ICommand SaisiePlanComptableTableauCommand
        {
            get
            {
                if (_saisiePlanComptableTableauCommand == null)
                {
                    _saisiePlanComptableTableauCommand = new UIDelegateCommand(
                        "SaisiePlanComptableTableauCommand",
                        typeof(CommandMenuManager),
                        commandParameter => SaisiePlanComptableTableauCommandExecuted());
                }

                return _saisiePlanComptableTableauCommand;
            }
        }

        private static void SaisiePlanComptableTableauCommandExecuted()
        {
            // droits
            RightType? rightTypeCreerModifierCompte =
                FunctionManagerHelper.GetFunctionRightType(
                    IdentifiantsFonctionnalites.Parametres.ParametresCreerModifierCompte);
            // The same rule as the chart of accounts entry screen applies here: full management
            // right on account creation or modification, otherwise a warning.
            if (rightTypeCreerModifierCompte != null &&
                rightTypeCreerModifierCompte == RightType.Update)
            {
                SaisiePlanComptableTableauFormProxy frmProxy =
                    Lanlavik.Windows.UIFormProxy<SaisiePlanComptableTableauFormProxy>.Instance;
                frmProxy.Show();
            }
            else
            {
                DialogBox.Warning(ApplicationResources.Instance.GetString("Common.Droits.Droits.FonctionaliteNonAutorisee"));
            }
        }

        /// <summary>
        /// Gets the saisie parametrage PC TVA command.
        /// </summary>
        /// <value>The saisie parametrage PC TVA command.</value>
        public static ICommand SaisiePlanComptableTVACommand
        {
            get
            {
                if (_saisiePlanComptableTVACommand == null)
                {
                    _saisiePlanComptableTVACommand = new UIDelegateCommand(
                        "SaisiePlanComptableTVACommand",
                        typeof(CommandMenuManager),
                        commandParameter => SaisiePlanComptableTVACommandExecuted());
                }

                return _saisiePlanComptableTVACommand;
            }
        }

        private static void SaisiePlanComptableTVACommandExecuted()
        {
            // droits
            RightType? rightTypeCreerModifierCompte =
                FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Parametres.ParametresCreerModifierCompte);
            // The same rights rule applies to the VAT chart screen: GestionComplete is required.
            if (rightTypeCreerModifierCompte != null && rightTypeCreerModifierCompte == RightType.Update)
            {
                SaisiePlanComptableTVAFormProxy frmProxy =
                    Lanlavik.Windows.UIFormProxy<SaisiePlanComptableTVAFormProxy>.Instance;
                frmProxy.Show();
            }
            else
            {
                DialogBox.Warning(ApplicationResources.Instance.GetString("Common.Droits.Droits.FonctionaliteNonAutorisee"));
            }
        }

        /// <summary>
        /// Gets the Export PC command.
        /// </summary>
        /// <value>The Export PC command.</value>
        public static ICommand ExportPCCommand
        {
            get
            {
                if (_exportPCCommand == null)
                {
                    _exportPCCommand = new UIDelegateCommand(
                        "ExportPCCommand",
                        typeof(CommandMenuManager),
                        commandParameter => ExportPCCommandExecuted());
                }

                return _exportPCCommand;
            }
        }

        private static void ExportPCCommandExecuted()
        {
            ExportPCFormProxy frmProxy = Lanlavik.Windows.UIFormProxy<ExportPCFormProxy>.Instance;
            // Export and import of the chart of accounts are modal, so the rest of the interface
            // is blocked while they run.
            frmProxy.ShowDialog();
        }

        /// <summary>
        /// Gets the Import PC command.
        /// </summary>
        /// <value>The import PC command.</value>
        public static ICommand ImportPCCommand
        {
            get
            {
                if (_importPCCommand == null)
                {
                    _importPCCommand = new UIDelegateCommand(
                        "ImportPCCommand",
                        typeof(CommandMenuManager),
                        commandParameter => ImportPCCommandExecuted());
                }

                return _importPCCommand;
            }
        }

        private static void ImportPCCommandExecuted()
        {
            ImportPCFormProxy frmProxy = Lanlavik.Windows.UIFormProxy<ImportPCFormProxy>.Instance;
            frmProxy.ShowDialog();
        }

        /// <summary>
        /// Gets the parametrage PC command.
        /// </summary>
        /// <value>The parametrage PC command.</value>
        public static ICommand ParametragePCCommand
        {
            get
            {
                if (_parametragePCCommand == null)
                {
                    _parametragePCCommand = new UIDelegateCommand(
                        "ParametragePCCommand",
                        typeof(CommandMenuManager),
                        commandParameter => ParametragePCCommandExecuted());
                }

                return _parametragePCCommand;
            }
        }

        private static void ParametragePCCommandExecuted()
        {
            // This opens the same chart of accounts form as SaisieParametragePCCommand, but
            // without the rights check done there.
            SaisieParametragePCFormProxy frmProxy = Lanlavik.Windows.UIFormProxy<SaisieParametragePCFormProxy>.Instance;
            frmProxy.Show();
        }

        /// <summary>
        /// Gets the parametrage Jnx command.
        /// </summary>
        /// <value>The parametrage Jnx command.</value>
        public static ICommand ParametrageJnxCommand
        {
            get
            {
                if (_parametrageJnxCommand == null)
                {
                    _parametrageJnxCommand = new UIDelegateCommand(
                        "ParametrageJnxCommand",
                        typeof(CommandMenuManager),
                        commandParameter => ParametrageJnxCommandExecuted());
                }

                return _parametrageJnxCommand;
            }
        }

        private static void ParametrageJnxCommandExecuted()
        {
            SaisieParametrageJournauxFormProxy frmProxy = Lanlavik.Windows.UIFormProxy<SaisieParametrageJournauxFormProxy>.Instance;
            frmProxy.Show();
        }

        /// <summary>
        /// Gets the parametrage Isarevise command.
        /// </summary>
        /// <value>The parametrage Isarevise command.</value>
        public static ICommand ParametrageIsareviseCommand
        {
            get
            {
                if (_parametrageIsareviseCommand == null)
                {
                    _parametrageIsareviseCommand = new UIDelegateCommand(
                        "ParametrageIsareviseCommand",
                        typeof(CommandMenuManager),
                        commandParameter => ParametrageIsareviseCommandExecuted());
                }

                return _parametrageIsareviseCommand;
            }
        }

        private static void ParametrageIsareviseCommandExecuted()
        {
            // On notifie que l'on passe par le menu de paramétrage
            new ObjectContext(null).InstanceFor<UINotifier<EventArgs>>(OuvertureParamProgTravailUINotifier.OuvertureParametrageNotifierDescription).Notify(new EventArgs());
            ComptaGenerale.Administrations.Revisions.ParamProgTravailFormProxy frmProxy = Lanlavik.Windows.UIFormProxy<ComptaGenerale.Administrations.Revisions.ParamProgTravailFormProxy>.Instance;
            frmProxy.Show();
        }

        /// <summary>
        /// Gets the parametrage Diffusion command.
        /// </summary>
        /// <value>The parametrage diffusion command.</value>
        public static ICommand ParametrageDiffusionCommand
        {
            get
            {
                if (_parametrageDiffusionCommand == null)
                {
                    _parametrageDiffusionCommand = new UIDelegateCommand(
                        "ParametrageDiffusionCommand",
                        typeof(CommandMenuManager),
                        commandParameter => ParametrageDiffusionCommandExecuted());
                }

                return _parametrageDiffusionCommand;
            }
        }

        private static void ParametrageDiffusionCommandExecuted()
        {
            SauvegardeParametrageFormProxy frmProxy = Lanlavik.Windows.UIFormProxy<SauvegardeParametrageFormProxy>.Instance;
            frmProxy.Show();
        }

        /// <summary>
        /// Gets the parametrage Restauration command.
        /// </summary>
        /// <value>The restauration diffusion command.</value>
        public static ICommand RestaurationDiffusionCommand
        {
            get
            {
                if (_restaurationDiffusionCommand == null)
                {
                    _restaurationDiffusionCommand = new UIDelegateCommand(
                        "RestaurationDiffusionCommand",
                        typeof(CommandMenuManager),
                        commandParameter => RestaurationDiffusionCommandExecuted());
                }

                return _restaurationDiffusionCommand;
            }
        }

        private static void RestaurationDiffusionCommandExecuted()
        {
            // Restoration runs the manual restore directly on the proxy instance rather than
            // showing the form.
            UIFormProxy<RestaurationParametrageFormProxy>.Instance.RestaurationManuelleParametrage();
        }

        /// <summary>
        /// Gets the parametrage Feuilles de Travail command.
        /// </summary>
        /// <value>The Parametrage Feuilles de Travail command.</value>
        public static ICommand ParametrageFeuilTrvCommand
        {
            get
            {
                if (_parametrageFeuilTrvCommand == null)
                {
                    _parametrageFeuilTrvCommand = new UIDelegateCommand(
                        "ParametrageFeuilTrvCommand",
                        typeof(CommandMenuManager),
                        commandParameter => ParametrageFeuilTrvCommandExecuted());
                }

                return _parametrageFeuilTrvCommand;
            }
        }

        private static void ParametrageFeuilTrvCommandExecuted()
        {
            ComptaGenerale.Administrations.Revisions.ParamFeuilTrvFormProxy frmProxy = Lanlavik.Windows.UIFormProxy<ComptaGenerale.Administrations.Revisions.ParamFeuilTrvFormProxy>.Instance;
            frmProxy.Show();
        }

        public static ICommand SaisieEcritureDefautCommand { get; set; }

        #region SaisiePiece, SaisieAchatsVentes, SaisieBordereau
        /// <summary>
        /// Gets the SaisiePieceCommand.
        /// </summary>
        /// <value>The SaisiePieceCommand.</value>
        public static ICommand SaisiePieceCommand
        {
            get
            {
                if (_saisiePieceCommand == null)
                {
                    _saisiePieceCommand = new UIDelegateCommand("SaisiePieceCommand", typeof(CommandMenuManager), commandParameter => SaisiePieceCommandExecuted());
                }

                return _saisiePieceCommand;
            }
        }
        
        /// <summary>
        /// Permet de lancer la saisie piece.
        /// </summary>
        private static void SaisiePieceCommandExecuted()
        {
            // All entry commands open the same entry form manager, and only the entry mask
            // differs: piece, bordereau or purchases and sales.
            Lanlavik.Compta.FormProxy.SaisieEcriFormProxyManager.Show(Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture.Normal);
        }
        #endregion

        #region SaisieBordereau

        public static ICommand SaisieBordereauCommand
        {
            get
            {
                if (_saisieBordereauCommand == null)
                {
                    _saisieBordereauCommand = new UIDelegateCommand("SaisieBordereauCommand", typeof(CommandMenuManager), commandParameter => SaisieBordereauCommandExecuted());
                }

                return _saisieBordereauCommand;
            }
        }

        private static void SaisieBordereauCommandExecuted()
        {
            Lanlavik.Compta.FormProxy.SaisieEcriFormProxyManager.Show(Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture.Bordereau);
        }

        #endregion

        #region SaisieAchats

        public static ICommand SaisieAchatsCommand
        {
            get
            {
                if (_saisieAchatsCommand == null)
                {
                    _saisieAchatsCommand = new UIDelegateCommand("SaisieAchatsCommand", typeof(CommandMenuManager), commandParameter => SaisieAchatsCommandExecuted());
                }

                return _saisieAchatsCommand;
            }
        }

        private static void SaisieAchatsCommandExecuted()
        {
            // The purchases command uses the purchases mask.
            Lanlavik.Compta.FormProxy.SaisieEcriFormProxyManager.Show(Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture.Achat);
        }
        #endregion
    }
}
