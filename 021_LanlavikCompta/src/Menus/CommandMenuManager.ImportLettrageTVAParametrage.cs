/*
 * Exposes the accounting menu and ribbon commands as static ICommand properties on the shared
 * CommandMenuManager partial class. These commands cover imports, provider exchanges, lettering,
 * VAT, settings, folder transfers, results and forecasts. Most properties build a
 * UIDelegateCommand on first read and store it in a backing field. Its delegate ignores the
 * command parameter and calls one private executor in the Executions region. Each executor does
 * one of three things: it passes a menu key and a parameter string to MenuDelphi.Executer, it
 * opens a form through the UIFormProxy<T> singleton, or it checks a function right first. The
 * settable auto-properties get no initial value here.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using System.Windows.Input;
using IdentifiantsCommonDroits = Lanlavik.Compta.Common.IdentifiantsFonctionnalites;

namespace Lanlavik.Compta.Menus
{
    public static partial class CommandMenuManager
    {
        #region Commandes

        /// <summary>
        /// Lazy getter shared by every non-auto command below. The first read finds the backing
        /// field null, builds the command and stores it. Later reads return that stored object
        /// instead of a new one, so a binding that reads the property twice sees the same command.
        /// The string given to UIDelegateCommand repeats the property name; renaming one without
        /// the other leaves them out of step.
        /// </summary>
        public static ICommand ImportAutreLogicielParametrageCommand
        {
            get
            {
                if (_importAutreLogicielParametrageCommand == null)
                {
                    _importAutreLogicielParametrageCommand = new UIDelegateCommand("ImportAutreLogicielParametrageCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            // The command parameter is dropped here; the executor takes no
                            // arguments and always runs the same menu key.
                            ImportAutreLogicielCommandParametrageExecuted();
                        });
                }

                return _importAutreLogicielParametrageCommand;
            }
        }


        /// <summary>
        /// Unlike the lazy getters, this auto-property has no initializer here. It returns whatever
        /// was last assigned to it, and null before any assignment.
        /// </summary>
        public static ICommand RemonterModeleIPACommand { get; set; }

        public static ICommand ImportFacturesCommand
        {
            get
            {
                if (_importFacturesCommand == null)
                {
                    _importFacturesCommand = new UIDelegateCommand("ImportFacturesCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            // Ends in MenuDelphi.Executer with the key miReleveFac and an empty
                            // parameter.
                            ImportFacturesCommandExecuted();
                        });
                }

                return _importFacturesCommand;
            }
        }

        public static ICommand ImportEcrituresTortaliaCommand
        {
            get
            {
                if (_importEcrituresTortaliaCommand == null)
                {
                    _importEcrituresTortaliaCommand = new UIDelegateCommand("ImportEcrituresTortaliaCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            // Ends in a manual reception on the provider-exchange assistant, not
                            // in a menu key.
                            ImportEcrituresTortaliaCommandExecuted();
                        });
                }

                return _importEcrituresTortaliaCommand;
            }
        }


        public static ICommand InterfaceScanFactCommand
        {
            get
            {
                if (_interfaceScanFactCommand == null)
                {
                    _interfaceScanFactCommand = new UIDelegateCommand("InterfaceScanFactCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            // The scan interface opens through ShowDialog, while the Yooz command
                            // below uses ShowModal on its own form proxy.
                            InterfaceScanFactCommandExecuted();
                        });
                }

                return _interfaceScanFactCommand;
            }
        }

        public static ICommand InterfaceYoozCommand
        {
            get
            {
                if (_interfaceYoozCommand == null)
                {
                    _interfaceYoozCommand = new UIDelegateCommand("InterfaceYoozCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            // Opens the Yooz integration form through ShowModal, not Show or
                            // ShowDialog.
                            InterfaceYoozCommandExecuted();
                        });
                }

                return _interfaceYoozCommand;
            }
        }



        public static ICommand EICDematExpertCommand
        {
            get
            {
                if (_eICDematExpertCommand == null)
                {
                    _eICDematExpertCommand = new UIDelegateCommand("EICDematExpertCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            // Goes through the right-aware helper with the DematExpert right
                            // identifier, unlike the DEX integration command below.
                            EICDematExpertCommandExecuted();
                        });
                }

                return _eICDematExpertCommand;
            }
        }

        public static ICommand EICDematExpertIntegrationDEXCommand
        {
            get
            {
                if (_eICDematExpertIntegrationDEXCommand == null)
                {
                    _eICDematExpertIntegrationDEXCommand = new UIDelegateCommand("EICDematExpertIntegrationDEXCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            // Shares the miDematExpert key with the command above, but its
                            // executor passes "1" as parameter and calls MenuDelphi directly.
                            EICDematExpertIntegrationDEXCommandExecuted();
                        });
                }

                return _eICDematExpertIntegrationDEXCommand;
            }
        }

        public static ICommand EICTVSExpertCommand
        {
            get
            {
                if (_eICTVSExpertCommand == null)
                {
                    _eICTVSExpertCommand = new UIDelegateCommand("EICTVSExpertCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            // Forwards straight to the menu key miTVSExpert with no right
                            // identifier attached.
                            EICTVSExpertCommandExecuted();
                        });
                }

                return _eICTVSExpertCommand;
            }
        }

        public static ICommand EICCotTNSCommand
        {
            get
            {
                if (_eICCotTNSCommand == null)
                {
                    _eICCotTNSCommand = new UIDelegateCommand("EICCotTNSCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            // Like the DematExpert command, this one is routed through
                            // AppelCommandeSiAutorise with a right identifier, here Liens.CotTNS.
                            EICCotTNSCommandExecuted();
                        });
                }

                return _eICCotTNSCommand;
            }
        }


        public static ICommand ConsultationPlusValuesImmobilisationCommand
        {
            get
            {
                if (_consultationPlusValuesImmobilisationCommand == null)
                {
                    _consultationPlusValuesImmobilisationCommand = new UIDelegateCommand("ConsultationPlusValuesImmobilisationCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            // Runs the menu key miConsultationdesplusvalues with an empty
                            // parameter.
                            ConsultationPlusValuesImmobilisationCommandExecuted();
                        });
                }

                return _consultationPlusValuesImmobilisationCommand;
            }
        }

        public static ICommand ReglementsFournisseursCommand
        {
            get
            {
                if (_reglementsFournisseursCommand == null)
                {
                    _reglementsFournisseursCommand = new UIDelegateCommand("ReglementsFournisseursCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            // Opens the supplier payments form non-modally through its proxy
                            // singleton.
                            ReglementsFournisseursCommandExecuted();
                        });
                }

                return _reglementsFournisseursCommand;
            }
        }

        public static ICommand LettrageAutomatiqueCommand
        {
            get
            {
                if (_lettrageAutomatiqueCommand == null)
                {
                    _lettrageAutomatiqueCommand = new UIDelegateCommand("LettrageAutomatiqueCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            // Automatic lettering, unlettering and lettering anomalies all open
                            // the same ConsultationLettrageFormProxy, so the three menu entries
                            // land on one screen.
                            LettrageAutomatiqueCommandExecuted();
                        });
                }

                return _lettrageAutomatiqueCommand;
            }
        }

        public static ICommand DelettrageCommand
        {
            get
            {
                if (_delettrageCommand == null)
                {
                    _delettrageCommand = new UIDelegateCommand("DelettrageCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            // Same target form as LettrageAutomatiqueCommand; nothing is passed to
                            // tell the screen which entry was used.
                            DelettrageCommandExecuted();
                        });
                }

                return _delettrageCommand;
            }
        }

        public static ICommand AnomalieDeLettrageCommand
        {
            get
            {
                if (_anomalieDeLettrageCommand == null)
                {
                    _anomalieDeLettrageCommand = new UIDelegateCommand("AnomalieDeLettrageCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            // Third entry point to the same lettering consultation form.
                            AnomalieDeLettrageCommandExecuted();
                        });
                }

                return _anomalieDeLettrageCommand;
            }
        }

        public static ICommand CalculEtDeclarationCommand
        {
            get
            {
                if (_calculEtDeclarationCommand == null)
                {
                    _calculEtDeclarationCommand = new UIDelegateCommand("CalculEtDeclarationCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            // The only executor in this file that reads a right and shows a
                            // warning itself instead of delegating the check.
                            CalculEtDeclarationCommandExecuted();
                        });
                }

                return _calculEtDeclarationCommand;
            }
        }

        /// <summary>
        /// Auto-property with no initializer here; it stays null until something assigns it.
        /// </summary>
        public static ICommand ControleTVACommand { get; set; }

        public static ICommand ParametrageTVASTDCommand
        {
            get
            {
                if (_parametrageTVASTDCommand == null)
                {
                    _parametrageTVASTDCommand = new UIDelegateCommand("ParametrageTVASTDCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            // Opens the standard VAT settings form, a different proxy from the VAT
                            // code settings opened by the next command.
                            ParametrageTVASTDCommandExecuted();
                        });
                }

                return _parametrageTVASTDCommand;
            }
        }

        public static ICommand ParametrageCodeTVACommand
        {
            get
            {
                if (_parametrageCodeTVACommand == null)
                {
                    _parametrageCodeTVACommand = new UIDelegateCommand("ParametrageCodeTVACommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            // Opens the VAT code settings form under
                            // ComptaGenerale.TVAs.Parametrages.
                            ParametrageCodeTVACommandExecuted();
                        });
                }

                return _parametrageCodeTVACommand;
            }
        }

        public static ICommand ParametrageApplicationGeneraleCommand
        {
            get
            {
                if (_ParametrageApplicationGeneraleCommand == null)
                {
                    // This command and the three after it name their backing field with an
                    // uppercase letter after the underscore and call an executor ending in
                    // _Execute. The lazy creation works the same way.
                    _ParametrageApplicationGeneraleCommand = new UIDelegateCommand("ParametrageApplicationGeneraleCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            ParametrageApplicationGeneraleCommand_Execute();
                        });
                }

                return _ParametrageApplicationGeneraleCommand;
            }
        }

        public static ICommand ParametrageLibelleEditionCommand
        {
            get
            {
                if (_ParametrageLibelleEditionCommand == null)
                {
                    _ParametrageLibelleEditionCommand = new UIDelegateCommand("ParametrageLibelleEditionCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            // The executor opens the print-label form as a dialog with
                            // DialogHostButton.OK passed in.
                            ParametrageLibelleEditionCommand_Execute();
                        });
                }

                return _ParametrageLibelleEditionCommand;
            }
        }

        public static ICommand ParametrageSvgParamGenerauxCommand
        {
            get
            {
                if (_ParametrageSvgParamGenerauxCommand == null)
                {
                    _ParametrageSvgParamGenerauxCommand = new UIDelegateCommand("ParametrageSvgParamGenerauxCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            // Runs the menu key SvgParamGeneraux.
                            ParametrageSvgParamGenerauxCommand_Execute();
                        });
                }

                return _ParametrageSvgParamGenerauxCommand;
            }
        }

        public static ICommand IntegrationAutreLogicielCommand
        {
            get
            {
                if (_IntegrationAutreLogicielCommand == null)
                {
                    _IntegrationAutreLogicielCommand = new UIDelegateCommand("IntegrationAutreLogicielCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            // Runs the menu key IntegrationAutreLogiciel, a different key from the
                            // miImportAutresLogiciels used by
                            // ImportAutreLogicielParametrageCommand.
                            IntegrationAutreLogicielCommand_Execute();
                        });
                }

                return _IntegrationAutreLogicielCommand;
            }
        }

        public static ICommand ParametrageIntervalleCompteCommand
        {
            get
            {
                if (_parametrageIntervalleCompteCommand == null)
                {
                    _parametrageIntervalleCompteCommand = new UIDelegateCommand("ParametrageIntervalleCompteCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            // Opens the account interval settings form non-modally.
                            ParametrageIntervalleCompteCommandExecuted();
                        });
                }

                return _parametrageIntervalleCompteCommand;
            }
        }

		public static ICommand ParametrageCynebexComptaCommand
		{
			get
			{
				if (_parametrageCynebexComptaCommand == null)
				{
					_parametrageCynebexComptaCommand = new UIDelegateCommand("ParametrageCynebexComptaCommand", typeof(CommandMenuManager),
						(commandParameter) =>
						{
                            // Runs the menu key ParamCynebexCpta. The collaborative ribbon command
                            // below also falls back to this key.
                            ParametrageCynebexComptaCommandExecuted();
                        });
				}

				return _parametrageCynebexComptaCommand;
			}
		}

        /// <summary>
        /// What this command does depends on the collaborative right. It is named separately from
        /// ParametrageCynebexComptaCommand even though both can end up in the same legacy action.
        /// </summary>
        public static ICommand ParametrageTortaLiaCollaboratifRubanCommand
        {
            get
            {
                if (_parametrageTortaLiaCollaboratifRubanCommand == null)
                {
                    // The choice between the collaborative screen and the plain setup is not made
                    // here. It is made in the executor, so each click reads the current right
                    // instead of a value fixed when the command was built.
                    _parametrageTortaLiaCollaboratifRubanCommand = new UIDelegateCommand("ParametrageTortaLiaCollaboratifRubanCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            ParametrageTortaLiaCollaboratifRubanCommandExecuted();
                        });
                }
                return _parametrageTortaLiaCollaboratifRubanCommand;
            }

        }

		public static ICommand ParametrageCynebexSynchroCommand
		{
			get
			{
				if (_parametrageCynebexSynchroCommand == null)
				{
					_parametrageCynebexSynchroCommand = new UIDelegateCommand("ParametrageCynebexSynchroCommand", typeof(CommandMenuManager),
						(commandParameter) =>
						{
							// Runs the menu key ParamCynebexSynchro. The individual variant below
							// uses a separate key.
							ParametrageCynebexSynchroCommandExecuted();
						});
				}

				return _parametrageCynebexSynchroCommand;
			}
		}

        /// <summary>
        /// Settable with no initial value in this file, like the other auto-property commands.
        /// </summary>
        public static ICommand ParametrageCynebexPubliDossiersEtalonsCommand { get; set; }

        public static ICommand ParametrageCynebexSynchroIndivCommand
        {
            get
            {
                if (_parametrageCynebexSynchroIndivCommand == null)
                {
                    _parametrageCynebexSynchroIndivCommand = new UIDelegateCommand("ParametrageCynebexSynchroIndivCommand", typeof(CommandMenuManager),
                        (commandParameter) =>
                        {
                            // Runs the menu key ParamCynebexSynchroIndiv.
                            ParametrageCynebexSynchroIndivCommandExecuted();
                        });
                }

                return _parametrageCynebexSynchroIndivCommand;
            }
        }

		/// <summary>
		/// Auto-property; returns null until a command is assigned.
		/// </summary>
		public static ICommand InitDossierFahCommand { get; set; }

		/// <summary>
		/// Auto-property; returns null until a command is assigned.
		/// </summary>
		public static ICommand InitDossierEtalonCommand { get; set; }

        /// <summary>
        /// Auto-property; returns null until a command is assigned.
        /// </summary>
        public static ICommand ModifConnexionServicesCommand { get; set; }

		public static ICommand ParametrageServeursCommand
		{
			get
			{
				if (_parametrageServeursCommand == null)
				{
					_parametrageServeursCommand = new UIDelegateCommand("ParametrageServeursCommand", typeof(CommandMenuManager),
						(commandParameter) =>
						{
							// Opens the server transfer settings form non-modally.
							ParametrageServeursCommandExecuted();
						});
				}

				return _parametrageServeursCommand;
			}
		}

		public static ICommand InitEmplacementDossierCommand
		{
			get
			{
				if (_initEmplacementDossierCommand == null)
				{
					_initEmplacementDossierCommand = new UIDelegateCommand("InitEmplacementDossierCommand", typeof(CommandMenuManager),
						(commandParameter) =>
						{
							// Its executor calls ShowSaisie on the proxy instead of the usual Show
							// or ShowDialog.
							InitEmplacementDossierCommandExecuted();
						});
				}

				return _initEmplacementDossierCommand;
			}
		}

		public static ICommand ModifStatutDossierCommand
		{
			get
			{
				if (_modifStatutDossierCommand == null)
				{
					_modifStatutDossierCommand = new UIDelegateCommand("ModifStatutDossierCommand", typeof(CommandMenuManager),
						(commandParameter) =>
						{
							// Opens the folder state update form as a dialog.
							ModifStatutDossierCommandExecuted();
						});
				}

				return _modifStatutDossierCommand;
			}
		}

		/// <summary>
		/// The five TransfPS commands are plain auto-properties with no lazy creation here. Each
		/// returns null until assigned.
		/// </summary>
		public static ICommand TransfPSDossierManuelCommand { get; set; }

		public static ICommand TransfPSReceptionMiseAJourCommand { get; set; }

        public static ICommand TransfPSSauvegardeDossierCommand { get; set; }

		public static ICommand TransfPSConsultationMiseAJourCommand { get; set; }

		public static ICommand TransfPSEnvoyerMiseAJourCommand { get; set; }

		/// <summary>
		/// Results reuse the legacy menu key miEdClassiques.
		/// </summary>
		public static ICommand ResultatsComptablesCommand
		{
			get
			{
				if (_resultatsComptablesCommand == null)
				{
					_resultatsComptablesCommand = new UIDelegateCommand("ResultatsComptablesCommand", typeof(CommandMenuManager),
						(commandParameter) =>
						{
							ResultatsComptablesCommandExecuted();
						});
				}

				return _resultatsComptablesCommand;
			}
		}

		public static ICommand TableauxDeBordCommand
		{
			get
			{
				if (_tableauxDeBordCommand == null)
				{
					_tableauxDeBordCommand = new UIDelegateCommand("TableauxDeBordCommand", typeof(CommandMenuManager),
						(commandParameter) =>
						{
							// Runs the menu key miSuiviTiers.
							TableauxDeBordCommandExecuted();
						});
				}

				return _tableauxDeBordCommand;
			}
		}

		public static ICommand DateValidationTdbCommand
		{
			get
			{
				if (_dateValidationTdbCommand == null)
				{
					_dateValidationTdbCommand = new UIDelegateCommand("DateValidationTdbCommand", typeof(CommandMenuManager),
						(commandParameter) =>
						{
							// Opens the dashboard data validation date form as a dialog.
							DateValidationTdbCommandExecuted();
						});
				}

				return _dateValidationTdbCommand;
			}
		}

		public static ICommand PrevisionsTresorerieCommand
		{
			get
			{
				if (_previsionsTresorerieCommand == null)
				{
					_previsionsTresorerieCommand = new UIDelegateCommand("PrevisionsTresorerieCommand", typeof(CommandMenuManager),
						(commandParameter) =>
						{
							// Runs the menu key miPrevisionsTresorerie.
							PrevisionsTresorerieCommandExecuted();
						});
				}

				return _previsionsTresorerieCommand;
			}
		}

		public static ICommand SaisiePrevisionsBudgetairesCommand
		{
			get
			{
				if (_saisiePrevisionsBudgetairesCommand == null)
				{
					_saisiePrevisionsBudgetairesCommand = new UIDelegateCommand("SaisiePrevisionsBudgetairesCommand", typeof(CommandMenuManager),
						(commandParameter) =>
						{
							// Budget forecast entry and budget forecast prints below use two
							// distinct menu keys.
							SaisiePrevisionsBudgetairesCommandExecuted();
						});
				}

				return _saisiePrevisionsBudgetairesCommand;
			}
		}

		public static ICommand EditionsPrevisionsBudgetairesCommand
		{
			get
			{
				if (_editionsPrevisionsBudgetairesCommand == null)
				{
					_editionsPrevisionsBudgetairesCommand = new UIDelegateCommand("EditionsPrevisionsBudgetairesCommand", typeof(CommandMenuManager),
						(commandParameter) =>
						{
							// Runs the menu key miEditPrevisionsBudgetaires.
							EditionsPrevisionsBudgetairesCommandExecuted();
						});
				}

				return _editionsPrevisionsBudgetairesCommand;
			}
		}

		public static ICommand StockageSituationsCommand
		{
			get
			{
				if (_stockageSituationsCommand == null)
				{
					_stockageSituationsCommand = new UIDelegateCommand("StockageSituationsCommand", typeof(CommandMenuManager),
						(commandParameter) =>
						{
							// Opens the situations consultation form non-modally.
							StockageSituationsCommandExecuted();
						});
				}

				return _stockageSituationsCommand;
			}
		}

		public static ICommand SuppressionEcrituresSituationsCommand
		{
			get
			{
				if (_suppressionEcrituresSituationsCommand == null)
				{
					_suppressionEcrituresSituationsCommand = new UIDelegateCommand("SuppressionEcrituresSituationsCommand", typeof(CommandMenuManager),
						(commandParameter) =>
						{
							// Opens the entry deletion form as a dialog.
							SuppressionEcrituresSituationsCommandExecuted();
						});
				}

				return _suppressionEcrituresSituationsCommand;
			}
		}

        #endregion

        #region Executions

        /// <summary>
        /// Every MenuDelphi.Executer call in this region passes an empty second argument except the
        /// DEX integration, which passes "1".
        /// </summary>
        private static void ImportAutreLogicielCommandParametrageExecuted()
        {
            MenuDelphi.Executer("miImportAutresLogiciels", "");
        }

        private static void ImportFacturesCommandExecuted()
        {
            MenuDelphi.Executer("miReleveFac", "");
        }

        private static void ImportEcrituresTortaliaCommandExecuted()
        {
            // The caller type ReceptionEcrituresTortalia is the only input handed to
            // LancerReceptionManuelle.
            UIFormProxy<AssistantReceptionEchangePrestFormProxy>.Instance.LancerReceptionManuelle(ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeAppelantEchange.ReceptionEcrituresTortalia);
        }

        private static void InterfaceScanFactCommandExecuted()
        {
            UIFormProxy<ComptaGenerale.Echanges.InterfaceScanFactFormProxy>.Instance.ShowDialog();
        }

        private static void InterfaceYoozCommandExecuted()
        {
            UIFormProxy<IntegrationInterfaceYoozFormProxy>.Instance.ShowModal();
        }

        private static void EICDematExpertCommandExecuted()
        {
            // AppelCommandeSiAutorise takes the same menu key and parameter as MenuDelphi.Executer
            // plus a right identifier. Here the identifier is Ecritures.DematExpert.
            AppelCommandeSiAutorise("miDematExpert", "", IdentifiantsCommonDroits.Ecritures.DematExpert);
        }

        private static void EICDematExpertIntegrationDEXCommandExecuted()
        {
            // Same key as EICDematExpertCommandExecuted but with parameter "1", and called
            // directly without a right identifier.
            MenuDelphi.Executer("miDematExpert", "1");
        }

        private static void EICTVSExpertCommandExecuted()
        {
            MenuDelphi.Executer("miTVSExpert", "");
        }

        private static void EICCotTNSCommandExecuted()
        {
            // Goes through the right-aware helper with Liens.CotTNS and an empty parameter.
            AppelCommandeSiAutorise("miCotTNS", "", IdentifiantsCommonDroits.Liens.CotTNS);
        }

        private static void ConsultationPlusValuesImmobilisationCommandExecuted()
        {
            MenuDelphi.Executer("miConsultationdesplusvalues", "");
        }

        private static void ReglementsFournisseursCommandExecuted()
        {
            UIFormProxy<ComptaGenerale.ComptaGenerale.Reglements.ReglementFournisseurFormProxy>.Instance.Show();
        }

        private static void LettrageAutomatiqueCommandExecuted()
        {
            // Identical to the two executors that follow; all three show the same lettering form.
            UIFormProxy<ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrageFormProxy>.Instance.Show();
        }

        private static void DelettrageCommandExecuted()
        {
            UIFormProxy<ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrageFormProxy>.Instance.Show();
        }

        private static void AnomalieDeLettrageCommandExecuted()
        {
            UIFormProxy<ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrageFormProxy>.Instance.Show();
        }

        private static void CalculEtDeclarationCommandExecuted()
        {
            // GetFunctionRightType returns a nullable RightType, so there are three cases: no
            // value, a lesser right, or Update.
            RightType? result = ComptaGenerale.Transverses.Droits.FunctionManagerHelper.GetFunctionRightType(IdentifiantsCommonDroits.TVA.TVACalculer);
            // Only Update opens the declaration form. For example, a null result fails HasValue
            // and a Read result fails the equality, and both go to the warning branch.
            if (result.HasValue && result == RightType.Update)
            {
                UIFormProxy<ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVAFormProxy>.Instance.Show();
            }
            else
            {
                // The warning text comes from the resource key
                // Common.Droits.Droits.FonctionaliteNonAutorisee. The method then returns without
                // opening anything.
                DialogBox.Warning(ApplicationResources.Instance.GetString("Common.Droits.Droits.FonctionaliteNonAutorisee"));
            }
        }

        private static void ParametrageTVASTDCommandExecuted()
        {
            UIFormProxy<ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVAFormProxy>.Instance.Show();
        }

        private static void ParametrageCodeTVACommandExecuted()
        {
            UIFormProxy<ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ParametrageTVAFormProxy>.Instance.Show();
        }

        private static void ParametrageApplicationGeneraleCommand_Execute()
        {
            MenuDelphi.Executer("PreferencesGenerales", "");
        }

        private static void ParametrageLibelleEditionCommand_Execute()
        {
            // DialogHostButton.OK is passed to ShowDialog for the print label form.
            UIFormProxy<SaisieLibelleEditionFormProxy>.Instance.ShowDialog(DialogHostButton.OK);
        }

        private static void ParametrageSvgParamGenerauxCommand_Execute()
        {
            MenuDelphi.Executer("SvgParamGeneraux", "");
        }

        private static void IntegrationAutreLogicielCommand_Execute()
        {
            MenuDelphi.Executer("IntegrationAutreLogiciel", "");
        }

        private static void ParametrageIntervalleCompteCommandExecuted()
        {
            UIFormProxy<ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.SaisieParametrageIntervCptFormProxy>.Instance.Show();
        }

		private static void ParametrageCynebexComptaCommandExecuted()
		{
			// Same key as the non-collaborative branch of
			// ParametrageTortaLiaCollaboratifRubanCommandExecuted.
			MenuDelphi.Executer("ParamCynebexCpta", "");
        }

        private static void ParametrageTortaLiaCollaboratifRubanCommandExecuted()
        {
            // The comparison with Modifier handles a null result too, since a null never equals
            // Modifier, so a missing right falls back to the plain Cynebex setup. Only users who
            // can modify the collaborative setup get the collaborative screen.
            if (ComptaGenerale.Transverses.Droits.FunctionManagerHelper.GetFunctionRightType(IdentifiantsCommonDroits.Modules.Collaboratif.UtilisationParametrageCollaboratif) == RightType.Update)
            {
                // The ribbon delegate drops its own commandParameter, so null is what reaches the
                // collaborative executor.
                ParametrageTortaliaCollaboratifCommandExecuted(null);
            }
            else
            {
                // This is the same legacy action used by ParametrageCynebexComptaCommand, which
                // makes it the default for users without the collaborative right.
                MenuDelphi.Executer("ParamCynebexCpta", "");
            }
        }

		private static void ParametrageCynebexSynchroCommandExecuted()
		{            
            // Runs the synchronisation settings key with an empty parameter.
            MenuDelphi.Executer("ParamCynebexSynchro", "");
		}

		private static void ParametrageCynebexSynchroIndivCommandExecuted()
		{
			MenuDelphi.Executer("ParamCynebexSynchroIndiv", "");
		}

		private static void ParametrageServeursCommandExecuted()
		{
			UIFormProxy<ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieParametrageTransfertServeurFormProxy>.Instance.Show();
		}

		private static void InitEmplacementDossierCommandExecuted()
		{
			// ShowSaisie is the only call of that kind in this file; the other forms use Show,
			// ShowDialog or ShowModal.
			UIFormProxy<SaisieInitEmplacementDossierFormProxy>.Instance.ShowSaisie();
		}

		private static void ModifStatutDossierCommandExecuted()
		{
			UIFormProxy<SaisieMajEtatDossierFormProxy>.Instance.ShowDialog();
		}

		private static void ResultatsComptablesCommandExecuted()
		{
			// Runs the menu key miEdClassiques.
			MenuDelphi.Executer("miEdClassiques", "");
        }

        private static void TableauxDeBordCommandExecuted()
        {
            MenuDelphi.Executer("miSuiviTiers", "");
        }

		private static void DateValidationTdbCommandExecuted()
		{
			// Opened as a dialog through its proxy singleton.
			UIFormProxy<ComptaGenerale.Consultations.TableauxDeBord.SaisieDateValidationDonneesTdbFormProxy>.Instance.ShowDialog();
        }

        private static void PrevisionsTresorerieCommandExecuted()
        {
            MenuDelphi.Executer("miPrevisionsTresorerie", "");
        }

        private static void SaisiePrevisionsBudgetairesCommandExecuted()
        {
            // Runs the menu key miPrevisionsBudgetaires.
            MenuDelphi.Executer("miPrevisionsBudgetaires", "");
        }

        private static void EditionsPrevisionsBudgetairesCommandExecuted()
        {
            MenuDelphi.Executer("miEditPrevisionsBudgetaires", "");
        }

        private static void StockageSituationsCommandExecuted()
        {
            // Show keeps the situations consultation form non-modal.
            UIFormProxy<ComptaGenerale.Periodes.Situations.ConsultationSituationFormProxy>.Instance.Show();
        }

        private static void SuppressionEcrituresSituationsCommandExecuted()
        {
            // ShowDialog opens the entry deletion form as a dialog.
            UIFormProxy<ComptaGenerale.ComptaGenerale.Ecritures.SuppressionEcrituresFormProxy>.Instance.ShowDialog();
        }
        #endregion

    }

}
