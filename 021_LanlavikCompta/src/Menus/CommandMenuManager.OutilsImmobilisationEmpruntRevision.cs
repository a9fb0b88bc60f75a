/*
 * Builds the commands for a tools menu that covers fixed assets, loans, contracts, revision
 * settings, accounts and whole dossiers. Each lazily built property creates one UIDelegateCommand
 * on its first read, keeps it in a static field and returns that same instance afterwards. The
 * command's delegate ignores its parameter and calls a private handler. Most handlers pass a
 * routine name to MenuDelphi.Executer, and the rest open a form through a proxy's Instance. A few
 * handlers add a step first: a SAV code prompt, a batch flag set around a dossier routine, or a
 * licence and configuration test that chooses between two renumbering paths.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Migrations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Compta.ComptaGenerale.Utilitaires;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.Defusion;
using Lanlavik.Configuration;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows.Controls;
using Lanlavik.Windows.Input;

using System.Windows.Input;


namespace Lanlavik.Compta.Menus
{
    public static partial class CommandMenuManager
    {
        /// <summary>
        /// Plain settable auto-property with no initializer, so it reads null until a caller stores
        /// a command in it; nothing here builds it on demand the way the getters below do.
        /// </summary>
        public static ICommand GenerationANDernierExerciceClosCommand { get; set; }
        
        /// <summary>
        /// Getter only, with no setter, so callers cannot replace the cached command; the settable
        /// auto-properties in this class are the opposite case.
        /// </summary>
        public static ICommand SupprDonneesModulesCommand
        {
            get
            {
                // The field is null only before the first read, so the command and the name and
                // owner type given to it are created once and then shared by every binding that
                // reads this property; the same test-then-cache pattern repeats for each lazily
                // built command below.
                if (_supprDonneesModulesCommand == null)
                {
                    // The lambda discards commandParameter, so a CommandParameter set on the bound
                    // menu item has no effect; the handler takes no input of its own.
                    _supprDonneesModulesCommand = new UIDelegateCommand("SupprDonneesModulesCommand", typeof(CommandMenuManager), commandParameter => SupprDonneesModulesCommandExecuted());
                }

                return _supprDonneesModulesCommand;
            }
        }


        private static void SupprDonneesModulesCommandExecuted()
        {
            // The routine is chosen by this string alone, which is written out rather than derived
            // from the property name, so renaming the command leaves the routine it starts
            // unchanged.
            MenuDelphi.Executer("SupprDonneesModules", "");
        }

        public static ICommand RegenererCleAuthenCommand
        {
            get
            {
                if (_regenererCleAuthenCommand == null)
                {
                    _regenererCleAuthenCommand = new UIDelegateCommand("RegenererCleAuthenCommand", typeof(CommandMenuManager), commandParameter => RegenererCleAuthenCommandExecuted());
                }

                return _regenererCleAuthenCommand;
            }
        }


        private static void RegenererCleAuthenCommandExecuted()
        {
            // Opens the form through ShowDialog on the proxy's shared Instance instead of creating
            // a new form object here.
            ModifierIdentificationPlateformeFormProxy.Instance.ShowDialog();
        }
        
        public static ICommand RegenererCleSsoBSDCommand
        {
            get
            {
                if (_regenererCleSsoBSDCommand == null)
                {
                    _regenererCleSsoBSDCommand = new UIDelegateCommand("RegenererCleSsoBSDCommand", typeof(CommandMenuManager), commandParameter => RegenererCleSsoBSDCommandExecuted());
                }

                return _regenererCleSsoBSDCommand;
            }
        }


        private static void RegenererCleSsoBSDCommandExecuted()
        {
            // Gate: the form is shown only when AskSavCode returns true; on false the handler ends
            // with no form and no routine run.
            if (SavCodeForm.AskSavCode())
            {
                RegenererCleSsoBSDFormProxy.Instance.ShowDialog();
            }
        }

        public static ICommand PasserImmoMixteEnFiscalGestionCommand
        {
            get
            {
                if (_passerImmoMixteEnFiscalGestionCommand == null)
                {
                    _passerImmoMixteEnFiscalGestionCommand = new UIDelegateCommand("PasserImmoMixteEnFiscalGestionCommand", typeof(CommandMenuManager), commandParameter => PasserImmoMixteEnFiscalGestionCommandExecuted());
                }

                return _passerImmoMixteEnFiscalGestionCommand;
            }
        }


        private static void PasserImmoMixteEnFiscalGestionCommandExecuted()
        {
            // This key is the command name without its Command suffix; several keys further down
            // differ from that pattern and must be copied as written, not rebuilt from the
            // property name.
            MenuDelphi.Executer("PasserImmoMixteEnFiscalGestion", "");
        }

        public static ICommand NombreDeJoursCalculCommand
        {
            get
            {
                if (_nombreDeJoursCalculCommand == null)
                {
                    _nombreDeJoursCalculCommand = new UIDelegateCommand("NombreDeJoursCalculCommand", typeof(CommandMenuManager), commandParameter => NombreDeJoursCalculCommandExecuted());
                }

                return _nombreDeJoursCalculCommand;
            }
        }


        private static void NombreDeJoursCalculCommandExecuted()
        {
            // Same dispatch as the handlers above; the key is the only thing that tells this
            // routine apart from the others sent through Executer.
            MenuDelphi.Executer("NombreDeJoursCalcul", "");
        }

        public static ICommand ControleTemoinAmortissementCommand
        {
            get
            {
                if (_controleTemoinAmortissementCommand == null)
                {
                    _controleTemoinAmortissementCommand = new UIDelegateCommand("ControleTemoinAmortissementCommand", typeof(CommandMenuManager), commandParameter => ControleTemoinAmortissementCommandExecuted());
                }

                return _controleTemoinAmortissementCommand;
            }
        }


        private static void ControleTemoinAmortissementCommandExecuted()
        {
            // This key matches its command name, so a text search for either one finds both the
            // command and the routine name.
            MenuDelphi.Executer("ControleTemoinAmortissement", "");
        }

        public static ICommand RegenererAmortissementsGestionCommand
        {
            get
            {
                if (_regenererAmortissementsGestionCommand == null)
                {
                    _regenererAmortissementsGestionCommand = new UIDelegateCommand("RegenererAmortissementsGestionCommand", typeof(CommandMenuManager), commandParameter => RegenererAmortissementsGestionCommandExecuted());
                }

                return _regenererAmortissementsGestionCommand;
            }
        }


        private static void RegenererAmortissementsGestionCommandExecuted()
        {
            // Key matches the command name without the suffix; nothing else is passed, so the
            // routine gets no dossier or exercise from this handler.
            MenuDelphi.Executer("RegenererAmortissementsGestion", "");
        }

        public static ICommand SuppressionImmoClotureeCommand
        {
            get
            {
                if (_suppressionImmoClotureeCommand == null)
                {
                    _suppressionImmoClotureeCommand = new UIDelegateCommand("SuppressionImmoClotureeCommand", typeof(CommandMenuManager), commandParameter => SuppressionImmoClotureeCommandExecuted());
                }

                return _suppressionImmoClotureeCommand;
            }
        }


        private static void SuppressionImmoClotureeCommandExecuted()
        {
            // The key reads "SuppressionImmobCloturee", while the command reads
            // "SuppressionImmoCloturee"; search for the key, not the property name, to find the
            // routine.
            MenuDelphi.Executer("SuppressionImmobCloturee", "");
        } 

        public static ICommand GenererAmortissementsAnterieursCommand
        {
            get
            {
                if (_genererAmortissementsAnterieursCommand == null)
                {
                    _genererAmortissementsAnterieursCommand = new UIDelegateCommand("GenererAmortissementsAnterieursCommand", typeof(CommandMenuManager), commandParameter => GenererAmortissementsAnterieursCommandExecuted());
                }

                return _genererAmortissementsAnterieursCommand;
            }
        }


        private static void GenererAmortissementsAnterieursCommandExecuted()
        {
            // Key and command name agree here, so this entry follows the basic pattern with no
            // extra step.
            MenuDelphi.Executer("GenererAmortissementsAnterieurs", "");
        }
        
        public static ICommand RecalculAmortissementsEcartsAnterieursCommand
        {
            get
            {
                if (_recalculAmortissementsEcartsAnterieursCommand == null)
                {
                    _recalculAmortissementsEcartsAnterieursCommand = new UIDelegateCommand("RecalculAmortissementsEcartsAnterieursCommand", typeof(CommandMenuManager), commandParameter => RecalculAmortissementsEcartsAnterieursCommandExecuted());
                }

                return _recalculAmortissementsEcartsAnterieursCommand;
            }
        }


        private static void RecalculAmortissementsEcartsAnterieursCommandExecuted()
        {
            // The key uses "Recalculer" where the command name uses "Recalcul"; the string passed
            // here, not the property, selects the routine.
            MenuDelphi.Executer("RecalculerAmortissementsEcartsAnterieurs", "");
        }

        public static ICommand VerifierCoherenceDonneesImmoCommand
        {
            get
            {
                if (_verifierCoherenceDonneesImmoCommand == null)
                {
                    _verifierCoherenceDonneesImmoCommand = new UIDelegateCommand("VerifierCoherenceDonneesImmoCommand", typeof(CommandMenuManager), commandParameter => VerifierCoherenceDonneesImmoCommandExecuted());
                }

                return _verifierCoherenceDonneesImmoCommand;
            }
        }


        private static void VerifierCoherenceDonneesImmoCommandExecuted()
        {
            // This key contains an accented é and ends in "Immobilisations", not "Immo"; changing
            // either, or saving the file in an encoding that alters the é, changes the string
            // handed to Executer.
            MenuDelphi.Executer("VerifierCohérenceDonneesImmobilisations", "");
        }

        public static ICommand ControleAmortissementsExoEnCoursCommand
        {
            get
            {
                if (_controleAmortissementsExoEnCoursCommand == null)
                {
                    _controleAmortissementsExoEnCoursCommand = new UIDelegateCommand("ControleAmortissementsExoEnCoursCommand", typeof(CommandMenuManager), commandParameter => ControleAmortissementsExoEnCoursCommandExecuted());
                }

                return _controleAmortissementsExoEnCoursCommand;
            }
        }


        private static void ControleAmortissementsExoEnCoursCommandExecuted()
        {
            // Plain dispatch whose key matches the command name.
            MenuDelphi.Executer("ControleAmortissementsExoEnCours", "");
        }

        public static ICommand MAJValeurResiduelleEnImmoCommand
        {
            get
            {
                if (_mAJValeurResiduelleEnImmoCommand == null)
                {
                    _mAJValeurResiduelleEnImmoCommand = new UIDelegateCommand("MAJValeurResiduelleEnImmoCommand", typeof(CommandMenuManager), commandParameter => MAJValeurResiduelleEnImmoCommandExecuted());
                }

                return _mAJValeurResiduelleEnImmoCommand;
            }
        }


        private static void MAJValeurResiduelleEnImmoCommandExecuted()
        {
            // The key starts with "Maj" while the property starts with "MAJ"; copy the key exactly
            // as written rather than reusing the property's casing.
            MenuDelphi.Executer("MajValeurResiduelleEnImmo", "");
        }
        
        public static ICommand CopieDonneesFiscalesImmoMixtes2ndContexteCommand
        {
            get
            {
                if (_copieDonneesFiscalesImmoMixtes2ndContexteCommand == null)
                {
                    _copieDonneesFiscalesImmoMixtes2ndContexteCommand = new UIDelegateCommand("CopieDonneesFiscalesImmoMixtes2ndContexteCommand", typeof(CommandMenuManager), commandParameter => CopieDonneesFiscalesImmoMixtes2ndContexteCommandExecuted());
                }

                return _copieDonneesFiscalesImmoMixtes2ndContexteCommand;
            }
        }


        private static void CopieDonneesFiscalesImmoMixtes2ndContexteCommandExecuted()
        {
            // The key matches the command name, including the "2nd" inside it.
            MenuDelphi.Executer("CopieDonneesFiscalesImmoMixtes2ndContexte", "");
        }

        public static ICommand MAJTypeAmortissementFiscalEnMixteCommand
        {
            get
            {
                if (_mAJTypeAmortissementFiscalEnMixteCommand == null)
                {
                    _mAJTypeAmortissementFiscalEnMixteCommand = new UIDelegateCommand("MAJTypeAmortissementFiscalEnMixteCommand", typeof(CommandMenuManager), commandParameter => MAJTypeAmortissementFiscalEnMixteCommandExecuted());
                }

                return _mAJTypeAmortissementFiscalEnMixteCommand;
            }
        }


        private static void MAJTypeAmortissementFiscalEnMixteCommandExecuted()
        {
            // The key leaves out the word "Type" found in the command name, giving
            // "MajAmortissementFiscalEnMixte".
            MenuDelphi.Executer("MajAmortissementFiscalEnMixte", "");
        }

        public static ICommand MAJTypeAmortissementFiscalGestionEnMixteCommand
        {
            get
            {
                if (_mAJTypeAmortissementFiscalGestionEnMixteCommand == null)
                {
                    _mAJTypeAmortissementFiscalGestionEnMixteCommand = new UIDelegateCommand("MAJTypeAmortissementFiscalGestionEnMixteCommand", typeof(CommandMenuManager), commandParameter => MAJTypeAmortissementFiscalGestionEnMixteCommandExecuted());
                }

                return _mAJTypeAmortissementFiscalGestionEnMixteCommand;
            }
        }


        private static void MAJTypeAmortissementFiscalGestionEnMixteCommandExecuted()
        {
            // Same shortening as the previous handler: "Type" is dropped, giving
            // "MajAmortissementFiscalGestionEnMixte"; the two keys differ only by "Gestion".
            MenuDelphi.Executer("MajAmortissementFiscalGestionEnMixte", "");
        }

        public static ICommand MajNoNationalCommand
        {
            get
            {
                if (_majNoNationalCommand == null)
                {
                    _majNoNationalCommand = new UIDelegateCommand("MajNoNationalCommand", typeof(CommandMenuManager), commandParameter => MajNoNationalCommandExecuted());
                }

                return _majNoNationalCommand;
            }
        }


        private static void MajNoNationalCommandExecuted()
        {
            // Plain dispatch whose key matches the command name.
            MenuDelphi.Executer("MajNoNational", "");
        }

        public static ICommand SupprimerEmpruntClosCommand
        {
            get
            {
                if (_supprimerEmpruntClosCommand == null)
                {
                    _supprimerEmpruntClosCommand = new UIDelegateCommand("SupprimerEmpruntClosCommand", typeof(CommandMenuManager), commandParameter => SupprimerEmpruntClosCommandExecuted());
                }

                return _supprimerEmpruntClosCommand;
            }
        }


        private static void SupprimerEmpruntClosCommandExecuted()
        {
            // The closed-loan deletion opens a form through its proxy instead of going through
            // Executer; the contract deletion below does the same.
            SuppressionEmpruntFormProxy.Instance.ShowDialog();
        }

        public static ICommand SupprimerContratClosCommand
        {
            get
            {
                if (_supprimerContratClosCommand == null)
                {
                    _supprimerContratClosCommand = new UIDelegateCommand("SupprimerContratClosCommand", typeof(CommandMenuManager), commandParameter => SupprimerContratClosCommandExecuted());
                }

                return _supprimerContratClosCommand;
            }
        }


        private static void SupprimerContratClosCommandExecuted()
        {
            // Same form-based path as the loan deletion, with its own proxy.
            SuppressionContratFormProxy.Instance.ShowDialog();
        }

        /// <summary>
        /// Two settable auto-properties with no initializer; each reads null until something
        /// assigns it, and nothing in this class builds them lazily.
        /// </summary>
        public static ICommand AnnulerVisaExoEmpruntCommand { get; set; }
        public static ICommand AnnulerVisaExoContratCommand { get; set; }

        public static ICommand OutilsParametrageIsareviseCommand
        {
            get
            {
                if (_outilsParametrageIsareviseCommand == null)
                {
                    _outilsParametrageIsareviseCommand = new UIDelegateCommand("OutilsParametrageIsareviseCommand", typeof(CommandMenuManager), commandParameter => OutilsParametrageIsareviseCommandExecuted());
                }

                return _outilsParametrageIsareviseCommand;
            }
        }


        private static void OutilsParametrageIsareviseCommandExecuted()
        {
            // The two Isarevise tools share one path: each passes its own key, and only the key
            // differs.
            MenuDelphi.Executer("OutilsParametrageIsarevise", "");
        }

        public static ICommand OutilsDossierIsareviseCommand
        {
            get
            {
                if (_outilsDossierIsareviseCommand == null)
                {
                    _outilsDossierIsareviseCommand = new UIDelegateCommand("OutilsDossierIsareviseCommand", typeof(CommandMenuManager), commandParameter => OutilsDossierIsareviseCommandExecuted());
                }

                return _outilsDossierIsareviseCommand;
            }
        }


        private static void OutilsDossierIsareviseCommandExecuted()
        {
            // The key matches the command name, so this entry and the previous one differ by
            // "Parametrage" versus "Dossier" alone.
            MenuDelphi.Executer("OutilsDossierIsarevise", "");
        }

        public static ICommand OutilDomaineREVBellatroReviseCommand
        {
            get
            {
                if (_outilDomaineREVBellatroReviseCommand == null)
                {
                    _outilDomaineREVBellatroReviseCommand = new UIDelegateCommand("OutilDomaineREVBellatroReviseCommand", typeof(CommandMenuManager), commandParameter => OutilDomaineREVBellatroReviseCommandExecuted());
                }

                return _outilDomaineREVBellatroReviseCommand;
            }
        }


        private static void OutilDomaineREVBellatroReviseCommandExecuted()
        {
            // Unlike the two Isarevise entries above, this revision tool opens a form through its
            // proxy rather than dispatching by name.
            ModificationDomaineFichierREVFormProxy.Instance.ShowDialog();
        }

        public static ICommand SupprCptNonUtilisesCommand
        {
            get
            {
                if (_supprCptNonUtilisesCommand == null)
                {
                    _supprCptNonUtilisesCommand = new UIDelegateCommand("SupprCptNonUtilisesCommand", typeof(CommandMenuManager), commandParameter => SupprCptNonUtilisesCommandExecuted());
                }

                return _supprCptNonUtilisesCommand;
            }
        }


        private static void SupprCptNonUtilisesCommandExecuted()
        {
            // The unused-account and unused-activity deletions each open their own proxy's form;
            // neither calls Executer.
            SuppressionComptesNonUtilisesFormProxy.Instance.ShowDialog();
        }

        public static ICommand SupprActiNonUtiliseesCommand
        {
            get
            {
                if (_supprActiNonUtiliseesCommand == null)
                {
                    _supprActiNonUtiliseesCommand = new UIDelegateCommand("SupprActiNonUtiliseesCommand", typeof(CommandMenuManager), commandParameter => SupprActiNonUtiliseesCommandExecuted());
                }

                return _supprActiNonUtiliseesCommand;
            }
        }


        private static void SupprActiNonUtiliseesCommandExecuted()
        {
            // Same form-based path as the unused-account deletion, through a different proxy.
            SuppressionActivitesNonUtiliseesFormProxy.Instance.ShowDialog();
        }

        public static ICommand MoulinetteLotDossierCommand
        {
            get
            {
                if (_moulinetteLotDossierCommand == null)
                {
                    _moulinetteLotDossierCommand = new UIDelegateCommand("MoulinetteLotDossierCommand", typeof(CommandMenuManager), commandParameter => MoulinetteLotDossierCommandExecuted());
                }

                return _moulinetteLotDossierCommand;
            }
        }


        /// <summary>
        /// Wraps the dossier routine with a static flag so that anything reading
        /// PiloteCoMigrationDonnees.EstTraitementEnLot while it runs sees batch mode.
        /// </summary>
        private static void MoulinetteLotDossierCommandExecuted()
        {
            try
            {
                // Set before Executer starts, so the flag is already true for all the work done
                // inside that call.
                PiloteCoMigrationDonnees.EstTraitementEnLot = true;
                MenuDelphi.Executer("MoulinetteLotDossier", "");
            }
            finally
            {
                // The finally block runs even when Executer throws, so a failed run does not leave
                // the flag true; it writes false rather than restoring the earlier value, so a
                // flag that was already true before the call ends false.
                PiloteCoMigrationDonnees.EstTraitementEnLot = false;
            }
        }
        
        public static ICommand SauvegardeLotDossierCommand
        {
            get
            {
                if (_SauvegardeLotDossierCommand == null)
                {
                    _SauvegardeLotDossierCommand = new UIDelegateCommand("SauvegardeLotDossierCommand", typeof(CommandMenuManager), commandParameter => SauvegardeLotDossierCommandExecuted());
                }

                return _SauvegardeLotDossierCommand;
            }
        }


        private static void SauvegardeLotDossierCommandExecuted()
        {
            // The batch backup opens a form instead of dispatching by name, and sets no batch flag
            // around the call.
            SaisieSauvegarderLotDossiersFormProxy.Instance.ShowDialog();
        }

        /// <summary>
        /// Settable auto-property with no initializer, so it reads null until assigned; there is no
        /// lazy getter behind it.
        /// </summary>
        public static ICommand OuvrirPublicationTortaliaLiveCommand { get; set; }

        public static ICommand RemonteeLotDossierSansFicheClientCommand
        {
            get
            {
                if (_remonteeLotDossierSansFicheClientCommand == null)
                {
                    _remonteeLotDossierSansFicheClientCommand = new UIDelegateCommand("RemonteeLotDossierSansFicheClientCommand", typeof(CommandMenuManager), commandParameter => RemonteeLotDossierSansFicheClientCommandExecuted());
                }

                return _remonteeLotDossierSansFicheClientCommand;
            }
        }


        private static void RemonteeLotDossierSansFicheClientCommandExecuted()
        {
            // This proxy is driven through AfficherModaleSelectionDossiers instead of ShowDialog,
            // the call the other form handlers use.
            RemonterLotDossiersFormProxy.Instance.AfficherModaleSelectionDossiers();
        }

        public static ICommand DefusionDossierGCCommand
        {
            get
            {
                if (_defusionDossierGCCommand == null)
                {
                    _defusionDossierGCCommand = new UIDelegateCommand("DefusionDossierGCCommand", typeof(CommandMenuManager), commandParameter => DefusionDossierGCCommandExecuted());
                }

                return _defusionDossierGCCommand;
            }
        }


        private static void DefusionDossierGCCommandExecuted()
        {
            // Form-based handler through its proxy's shared Instance.
            DefusionDossierGCFormProxy.Instance.ShowDialog();
        }

        public static ICommand RenumerotationDossierCommand
        {
            get
            {
                if (_RenumerotationDossierCommand == null)
                {
                    _RenumerotationDossierCommand = new UIDelegateCommand("RenumerotationDossierCommand", typeof(CommandMenuManager), commandParameter => RenumerotationDossierCommandExecuted());
                }

                return _RenumerotationDossierCommand;
            }
        }


        /// <summary>
        /// The same menu entry leads to two different renumbering paths; the managed dialog is used
        /// only for TortaliaLive in FAH mode, and every other setup falls back to the legacy
        /// routine.
        /// </summary>
        private static void RenumerotationDossierCommandExecuted()
        {
            // EstTortaliaLive runs on each execution rather than once when the command is cached,
            // so a change in licence or configuration takes effect at the next click.
            if (EstTortaliaLive())
            {
                // The proxy type is named with its full namespace inline, so this branch needs no
                // using directive for RecodificationDossierFormProxy.
                Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.RecodificationDossier.RecodificationDossierFormProxy.Instance.ShowDialog();
            }
            else
            {
                // This key matches the command name and is used whenever the test above is false.
                MenuDelphi.Executer("RenumerotationDossier", "");
            }
        }

        /// <summary>
        /// Returns true only when the installed licence puts the application in TortaliaLive mode
        /// and FAH mode also holds.
        /// </summary>
        private static bool EstTortaliaLive()
        {
            // The && makes the mode test guard the whole bracketed OR. Examples: mode AF with a
            // FAH configuration gives true; mode AF, no FAH configuration, SIMULATIONCONTEXTFAH
            // set and a test environment gives true; the same flag outside a test environment
            // gives false; any other mode gives false, and the right side is then not evaluated.
            bool estTortaliaLive = Lanlavik.Compta.Common.ApplicationRules.DonnerModeFonctionnementApplication(ClientContext.Current.InstalledLicence)
                                    == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.AF
                                    && (Lanlavik.Compta.Common.ApplicationRules.EstConfigurationModeFAH(SetupParameters.Default.Client.ConfigurationTypeDefault) || (CommandLineHelper.GetBooleanFlag("SIMULATIONCONTEXTFAH", false) && Lanlavik.Progiciel.Configuration.RuntimeEnvironmentHelper.IsTestEnvironment));

            return estTortaliaLive;
        }

        public static ICommand RetaillageCompteCommand
        {
            get
            {
                if (_RetaillageCompteCommand == null)
                {
                    _RetaillageCompteCommand = new UIDelegateCommand("RetaillageCompteCommand", typeof(CommandMenuManager), commandParameter => RetaillageCompteCommandExecuted());
                }

                return _RetaillageCompteCommand;
            }
        }


        private static void RetaillageCompteCommandExecuted()
        {
            // Account trimming opens its form through the proxy instead of going through Executer.
            RetaillerComptesFormProxy.Instance.ShowDialog();
        }

        public static ICommand SupprimerLesPannesCommand
        {
            get
            {
                if (_SupprimerLesPannesCommand == null)
                {
                    _SupprimerLesPannesCommand = new UIDelegateCommand("SupprimerLesPannesCommand", typeof(CommandMenuManager), commandParameter => SupprimerLesPannesCommandExecuted());
                }

                return _SupprimerLesPannesCommand;
            }
        }


        private static void SupprimerLesPannesCommandExecuted()
        {
            // Plain dispatch whose key matches the command name.
            MenuDelphi.Executer("SupprimerLesPannes", "");
        }

        public static ICommand PurgeGEDossierInexistantCommand
        {
            get
            {
                if (_PurgeGEDossierInexistantCommand == null)
                {
                    _PurgeGEDossierInexistantCommand = new UIDelegateCommand("PurgeGEDossierInexistantCommand", typeof(CommandMenuManager), commandParameter => PurgeGEDossierInexistantCommandExecuted());
                }

                return _PurgeGEDossierInexistantCommand;
            }
        }


        private static void PurgeGEDossierInexistantCommandExecuted()
        {
            // The key adds a trailing "Dossier" that the command name lacks
            // ("PurgeGEDossierInexistantDossier").
            MenuDelphi.Executer("PurgeGEDossierInexistantDossier", "");
        }
        
        public static ICommand PurgeGEValeurVideCommand
        {
            get
            {
                if (_PurgeGEValeurVideCommand == null)
                {
                    _PurgeGEValeurVideCommand = new UIDelegateCommand("PurgeGEValeurVideCommand", typeof(CommandMenuManager), commandParameter => PurgeGEValeurVideCommandExecuted());
                }

                return _PurgeGEValeurVideCommand;
            }
        }

        private static void PurgeGEValeurVideCommandExecuted()
        {
            // The key also ends in "Dossier" here, giving "PurgeGEValeurVideDossier", which the
            // property name does not contain.
            MenuDelphi.Executer("PurgeGEValeurVideDossier", "");
        }
        
        public static ICommand GenererTableVideCommand
        {
            get
            {
                if (_GenererTableVideCommand == null)
                {
                    _GenererTableVideCommand = new UIDelegateCommand("GenererTableVideCommand", typeof(CommandMenuManager), commandParameter => GenererTableVideCommandExecuted());
                }

                return _GenererTableVideCommand;
            }
        }

        private static void GenererTableVideCommandExecuted()
        {
            // The key "GenererTableParadox" shares nothing after "Generer" with the command name
            // GenererTableVide, so searching by property name will not find the routine.
            MenuDelphi.Executer("GenererTableParadox", "");
        }

        public static ICommand VerifBackupSQLCommand
        {
            get
            {
                if (_VerifBackupSQLCommand == null)
                {
                    _VerifBackupSQLCommand = new UIDelegateCommand("VerifBackupSQLCommand", typeof(CommandMenuManager), commandParameter => VerifBackupSQLCommandExecuted());
                }

                return _VerifBackupSQLCommand;
            }
        }

        private static void VerifBackupSQLCommandExecuted()
        {
            // Plain dispatch whose key matches the command name.
            MenuDelphi.Executer("VerifBackupSQL", "");
        }
         
        public static ICommand DuplicationDossierCommand
        {
            get
            {
                if (_duplicationDossierCommand == null)
                {
                    _duplicationDossierCommand = new UIDelegateCommand("DuplicationDossierCommand", typeof(CommandMenuManager), commandParameter => DuplicationDossierCommandExecuted());
                }
                return _duplicationDossierCommand;
            }
        }
        
        private static void DuplicationDossierCommandExecuted()
        {
            // Single-dossier duplication; the multiple-dossier variant below uses a separate key
            // and does not share this handler.
            MenuDelphi.Executer("DuplicationDossier", "");
        }
        
        public static ICommand DuplicationMultipleDossierCommand
        {
            get
            {
                if (_duplicationMultipleDossierCommand == null)
                {
                    _duplicationMultipleDossierCommand = new UIDelegateCommand("DuplicationMultipleDossierCommand", typeof(CommandMenuManager), commandParameter => DuplicationMultipleDossierCommandExecuted());
                }
                return _duplicationMultipleDossierCommand;
            }
        }
        
        private static void DuplicationMultipleDossierCommandExecuted()
        {
            // Uses its own key, "DuplicationMultipleDossier", so the single and multiple paths can
            // change independently.
            MenuDelphi.Executer("DuplicationMultipleDossier", "");
        }

        public static ICommand MajParRequeteSQLCommand
        {
            get
            {
                if (_majParRequeteSQLCommand == null)
                {
                    _majParRequeteSQLCommand = new UIDelegateCommand("MajParRequeteSQL", typeof(CommandMenuManager), commandParameter => MajParRequeteSQLCommandExecuted());
                }

                return _majParRequeteSQLCommand;
            }
        }

        private static void MajParRequeteSQLCommandExecuted()
        {
            // This key is the same string given to UIDelegateCommand as the command's name.
            MenuDelphi.Executer("MajParRequeteSQL", "");
        }


    }
}
