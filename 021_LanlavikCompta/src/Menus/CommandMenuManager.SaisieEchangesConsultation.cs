/*
 * Exposes the ribbon's entry, exchange, third-party, consultation and label-setting actions as
 * static ICommand properties on the partial CommandMenuManager class. Most properties build a
 * UIDelegateCommand on their first read, store it in a static backing field and return that same
 * instance on every later read. The command's delegate ignores its parameter or passes it to a
 * handler that does not read it. The handler then opens a form proxy, passes a legacy menu item
 * name to MenuDelphi.Executer, or goes through AppelCommandeSiAutorise. The remaining properties
 * are plain settable ICommand slots that hold null until other code assigns them, so anything
 * bound to them has no command to run before that assignment.
 */
using System.Windows.Input;
using System;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.Menus
{
	/// <summary>
	/// Classe statique exposant tous les UIDelegateCommand.
	/// Les commandes sont utilisée par le ruban (principalement les menus du ruban, par exemple).
	/// Pour chaque commande, une fonction statique _NomCommande_ExecutedHandler permet d'exécuter le code associé.
	/// Ce code peut
	/// - ouvrir un FormProxy, par exemple pour le menu Ecritures > Saisie.
	/// - ouvrir un FormProxy avec un certain champ prérempli, par exemple pour le menu Fichier > Mes préférences
	/// - exécuter du code interne au ruban plugin, par exemple l'ouverture de pages de documentation et d'aide prédéfinies.
	/// </summary>
	public static partial class CommandMenuManager
	{
		#region SaisieVentes

		/// <summary>
		/// Entry command for sales. It shares its entry form with the treasury and
		/// miscellaneous-operations commands below and differs from them only in the mask value its
		/// handler passes.
		/// </summary>
		public static ICommand SaisieVentesCommand
		{
			get
			{
				// The ?? operator creates the command only while _saisieVentesCommand is null and
				// assigns it in the same expression, so the first read builds it and every later
				// read returns that stored instance. The lambda discards commandParameter, so a
				// parameter supplied by the ribbon has no effect on what opens.
				return _saisieVentesCommand ?? (_saisieVentesCommand = new UIDelegateCommand("SaisieVentesCommand", typeof(CommandMenuManager), commandParameter => SaisieVentesCommandExecuted()));
			}
		}
		private static void SaisieVentesCommandExecuted()
		{
#pragma warning disable IGNORE053 // code legacy
			// Sales, treasury and miscellaneous-operations entry all call
			// SaisieEcriFormProxyManager.Show; the MasqueSaisieEcriture argument is the only
			// difference between them, and here it is Vente.
			FormProxy.SaisieEcriFormProxyManager.Show(ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture.Vente);
#pragma warning restore IGNORE053 // code legacy
		}

		#endregion

		#region SaisieTresorerie

		public static ICommand SaisieTresorerieCommand
		{
			get
			{
				return _saisieTresorerieCommand ?? (_saisieTresorerieCommand = new UIDelegateCommand("SaisieTresorerieCommand", typeof(CommandMenuManager), commandParameter => SaisieTresorerieCommandExecuted()));
			}
		}
		private static void SaisieTresorerieCommandExecuted()
		{
#pragma warning disable IGNORE053 // code legacy
			// Same entry form as sales, opened with the Tresorerie mask.
			FormProxy.SaisieEcriFormProxyManager.Show(ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture.Tresorerie);
#pragma warning restore IGNORE053 // code legacy
		}

		#endregion

		#region SaisieOperationsDiverses

		public static ICommand SaisieOperationsDiversesCommand
		{
			get
			{
				return _saisieOperationsDiversesCommand ?? (_saisieOperationsDiversesCommand = new UIDelegateCommand("SaisieOperationsDiversesCommand", typeof(CommandMenuManager), commandParameter => SaisieOperationsDiversesCommandExecuted()));
			}
		}
		private static void SaisieOperationsDiversesCommandExecuted()
		{
#pragma warning disable IGNORE053 // code legacy
			// Same entry form again, opened with the OD mask.
			FormProxy.SaisieEcriFormProxyManager.Show(ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture.OD);
#pragma warning restore IGNORE053 // code legacy
		}

		#endregion

		#region SaisieReleveBancaire

		public static ICommand SaisieReleveBancaireCommand
		{
			get
			{
				return _saisieReleveBancaireCommand ?? (_saisieReleveBancaireCommand = new UIDelegateCommand("SaisieReleveBancaireCommand", typeof(CommandMenuManager), commandParameter => SaisieReleveBancaireCommandExecuted()));
			}
		}
		private static void SaisieReleveBancaireCommandExecuted()
		{
			// Bank statement entry does not use the shared mask-based manager; it opens its own
			// proxy through Instance.Show with no mask argument.
			ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireFormProxy.Instance.Show();
		}

		#endregion

		#region SaisieBalance

		public static ICommand SaisieBalanceCommand
		{
			get
			{
				// The handler calls ShowModaleSaisieClassique rather than Show, so this command
				// always opens the classic modal entry of the balance.
				return _saisieBalanceCommand ?? (_saisieBalanceCommand = new UIDelegateCommand("SaisieBalanceCommand", typeof(CommandMenuManager), commandParameter => SaisieBalanceCommandExecuted()));
			}
		}
		private static void SaisieBalanceCommandExecuted()
		{
			//Si la comptabilité vient tout juste de s'ouvrir, on ouvre la modale tout de suite.
			//sinon la modale se superpose avec une telle force qu'elle fait exploser le menu ruban.
			ComptaGenerale.ComptaGenerale.Consultations.Balances.Saisies.SaisieBalanceFormProxy.Instance.ShowModaleSaisieClassique();
		}

		#endregion

		#region MesEditions

		public static ICommand MesEditionsCommand
		{
			get
			{
				return _mesEditionsCommand ?? (_mesEditionsCommand = new UIDelegateCommand("MesEditionsCommand", typeof(CommandMenuManager), commandParameter => MesEditionsCommandExecuted()));
			}
		}
		private static void MesEditionsCommandExecuted()
		{
			// The legacy item name "miMesEditions" is passed with an empty second argument to
			// MenuDelphi.Executer. MesEditionsNouveauCommand below opens MesEditionsFormProxy
			// instead, so the two report commands reach different implementations and a change to
			// one does not affect the other.
			MenuDelphi.Executer("miMesEditions", "");
		}

		#endregion

		#region MesEditionsNouveau

		public static ICommand MesEditionsNouveauCommand
		{
			get
			{
				return _mesEditionsNouveauCommand ?? (_mesEditionsNouveauCommand = new UIDelegateCommand("MesEditionsNouveauCommand", typeof(CommandMenuManager), commandParameter => MesEditionsNouveauCommandExecuted()));
			}
		}
		private static void MesEditionsNouveauCommandExecuted()
		{
		    ComptaGenerale.Editions.MesEditions.MesEditionsFormProxy.Instance.Show();
		}

		#endregion

		#region Envoi/Réception Echanges prestataires
		/// <summary>
		/// Commande d'envoi pour les échanges avec le prestataire (dossier icube-pme et NOE) lorsque l'on n'est pas sur un dossier du cabinet.
		/// </summary>
		public static ICommand EnvoieEchangesPrestatairesCommand { get; set; }

		/// <summary>
		/// Unlike the settable EnvoieEchangesPrestatairesCommand above, this command is built here.
		/// Its handler launches the send wizard directly, with no check in this code on which
		/// folder is open.
		/// </summary>
		public static ICommand EnvoiEchangesPrestatairesSansConditionDossierCommand
		{
			get { return _envoiEchangesPrestatairesSansConditionDossierCommand ?? (_envoiEchangesPrestatairesSansConditionDossierCommand = new UIDelegateCommand("EnvoiEchangesPrestatairesSansConditionDossierCommand", typeof(CommandMenuManager), commandParameter => EnvoiEchangesPrestatairesSansConditionDossierCommandExecuted())); }
		}
		private static void EnvoiEchangesPrestatairesSansConditionDossierCommandExecuted()
		{
			// TypeAppelantEchange.Menu is passed as the caller type, which distinguishes this
			// launch from the manual reception path below.
			ComptaGenerale.Echanges.EchangesPrestataires.AssistantEnvoiEchangePrestFormProxy.Instance.LancerAssistantEnvoi(ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeAppelantEchange.Menu);
		}

		public static ICommand ReceptionEchangesPrestatairesCommand
		{
			get { return _receptionEchangesPrestatairesCommand ?? (_receptionEchangesPrestatairesCommand = new UIDelegateCommand("ReceptionEchangesPrestatairesCommand", typeof(CommandMenuManager), commandParameter => ReceptionEchangesPrestatairesCommandExecuted())); }
		}
		private static void ReceptionEchangesPrestatairesCommandExecuted()
		{
			// Reception calls LancerReceptionManuelle and passes ReceptionManuelle as the caller
			// type, not Menu as the send path does.
			ComptaGenerale.Echanges.EchangesPrestataires.AssistantReceptionEchangePrestFormProxy.Instance.LancerReceptionManuelle(ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeAppelantEchange.ReceptionManuelle);
		}
		#endregion

		#region Historique Synchro Echanges Clients et autonomes

		public static ICommand HistoriqueSynchroEchangesClientsAutonomesAuxiliairesCommand
		{
			get
			{
				// The name string handed to UIDelegateCommand is
				// "HistoriqueSynchroEchangesClientsAutonomesCommand", shorter than the property
				// name, which matters when searching for this command by its registered name.
				return _historiqueSynchroEchangesClientsAutonomesAuxiliairesCommand ?? (_historiqueSynchroEchangesClientsAutonomesAuxiliairesCommand = new UIDelegateCommand("HistoriqueSynchroEchangesClientsAutonomesCommand", typeof(CommandMenuManager), commandParameter => HistoriqueSynchroEchangesClientsAutonomesAuxiliairesCommandExecuted()));
			}
		}
		private static void HistoriqueSynchroEchangesClientsAutonomesAuxiliairesCommandExecuted()
		{
			// Opens the consultation of synchronisation files through the plateforme proxy with a
			// plain Show.
			ComptaGenerale.Echanges.Plateforme.ConsultationFichierSynchroFormProxy.Instance.Show();
		}

		#endregion

		#region Cynebex Envoyer

		public static ICommand CynebexEnvoyerCommand
		{
			get
			{
				return _cynebexEnvoyerCommand ?? (_cynebexEnvoyerCommand = new UIDelegateCommand("CynebexEnvoyerCommand", typeof(CommandMenuManager), commandParameter => CynebexEnvoyerCommandExecuted()));
			}
		}
		private static void CynebexEnvoyerCommandExecuted()
		{
			// Unlike the receive and access actions below, sending goes through
			// AppelCommandeSiAutorise. That call is keyed by the feature identifier
			// CynebexComptaEnvoyer, so the legacy menu item runs only through that gate.
			AppelCommandeSiAutorise("miCynebexEnvoyer", "", Common.IdentifiantsFonctionnalites.Liens.CynebexComptaEnvoyer);

		}

		#endregion

		#region Cynebex Recevoir

		public static ICommand CynebexRecevoirCommand
		{
			get
			{
				return _cynebexRecevoirCommand ?? (_cynebexRecevoirCommand = new UIDelegateCommand("CynebexRecevoirCommand", typeof(CommandMenuManager), commandParameter => CynebexRecevoirCommandExecuted()));
			}
		}
		private static void CynebexRecevoirCommandExecuted()
		{
			// Receiving does not go through AppelCommandeSiAutorise; it passes "miCynebexRecevoir"
			// with an empty argument straight to MenuDelphi.Executer, so no feature identifier is
			// checked in this code.
			MenuDelphi.Executer("miCynebexRecevoir", "");

		}

		#endregion

		#region Cynebex Accès

		public static ICommand CynebexAccessCommand
		{
			get
			{
				return _cynebexAccessCommand ?? (_cynebexAccessCommand = new UIDelegateCommand("CynebexAccessCommand", typeof(CommandMenuManager), commandParameter => CynebexAccessCommandExecuted()));
			}
		}
		private static void CynebexAccessCommandExecuted()
		{
            // Access also calls MenuDelphi.Executer directly with "miCynebexAcces" and no feature
            // identifier.
            MenuDelphi.Executer("miCynebexAcces", "");
		}

		#endregion

        #region CynebexFact

        /// <summary>
        /// These four slots have no backing field and no default value. Each returns null until
        /// other code sets it, and each later assignment replaces the instance that readers get.
        /// </summary>
        public static ICommand CynebexFactAccesCommand { get; set; }

        /// <summary>
        /// Settable slot like the one above; null until assigned.
        /// </summary>
        public static ICommand CynebexFactRecevoirCommand { get; set; }

        /// <summary>
        /// Settable slot; null until assigned.
        /// </summary>
        public static ICommand CynebexFactAccesPartenaireCommand { get; set; }

        /// <summary>
        /// Settable slot; null until assigned.
        /// </summary>
        public static ICommand CynebexFactRecevoirPartenaireCommand { get; set; }

        #endregion

        #region ElreNex

        /// <summary>
        /// The ElreNex commands are assigned from outside. Each stays null until set.
        /// </summary>
        public static ICommand ElreNexPublicationParamEtalonCommand { get; set; }

        public static ICommand ElreNexPublicationParamDossierCommand { get; set; }

        public static ICommand ElreNexPublicationParamEtalonCompletCommand { get; set; }

        public static ICommand ElreNexPublicationParamDossierCompletCommand { get; set; }

        public static ICommand ElreNexForcerConnexionWebSocketCommand { get; set; }

        public static ICommand ElreNexAccesCommand { get; set; }

        public static ICommand ElreNexAccesInitDomaineCommand { get; set; }

        #endregion

        #region E-facture

        /// <summary>
        /// EFactureAccesCommand is another settable slot with no construction here; it stays null
        /// until other code assigns it.
        /// </summary>
        public static ICommand EFactureAccesCommand { get; set; }

        #endregion

        #region SaisieClient

        public static ICommand SaisieClientCommand
        {
            get
            {
                // Built lazily like the entry commands. Client, supplier and employee each have
                // their own third-party proxy, and each handler calls a role-specific method
                // (ShowRoleClient here) rather than plain Show.
                return _saisieClient ?? (_saisieClient = new UIDelegateCommand("SaisieClientCommand", typeof (CommandMenuManager), commandParameter => SaisieClientCommandExecuted()));
            }
        }
        private static void SaisieClientCommandExecuted()
        {
			// The role is selected by the method called on SaisieTiersCOClientFormProxy, not by an
			// argument.
			ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOClientFormProxy.Instance.ShowRoleClient();
        }

        #endregion

        #region SaisieFournisseur

        public static ICommand SaisieFournisseurCommand
        {
            get
            {
                return _saisieFournisseur ?? (_saisieFournisseur = new UIDelegateCommand("SaisieFournisseurCommand", typeof (CommandMenuManager), commandParameter => SaisieFournisseurCommandExecuted()));
            }
        }
        private static void SaisieFournisseurCommandExecuted()
        {
			// Supplier entry uses SaisieTiersCOFournisseurFormProxy and ShowRoleFournisseur.
			ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOFournisseurFormProxy.Instance.ShowRoleFournisseur();
        }

        #endregion

        #region SaisieSalarie

        public static ICommand SaisieSalarieCommand
        {
            get
            {
                return _saisieSalarie ?? (_saisieSalarie = new UIDelegateCommand("SaisieSalarieCommand", typeof (CommandMenuManager), commandParameter => SaisieSalarieCommandExecuted()));
            }
        }
        private static void SaisieSalarieCommandExecuted()
        {
			// Employee entry uses SaisieTiersCOSalarieFormProxy and ShowRoleSalarie.
			ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOSalarieFormProxy.Instance.ShowRoleSalarie();
        }

        #endregion

        #region SaisieCooperateur

        /// <summary>
        /// Unlike the three role commands above, the cooperator entry is a settable slot and stays
        /// null until other code assigns it.
        /// </summary>
        public static ICommand SaisieCooperateurCommand { get; set; }

        #endregion

        #region SaisieTableauTiers

        public static ICommand SaisieTableauTiersCommand
        {
            get
            {
                return _saisieTableauTiers ?? (_saisieTableauTiers = new UIDelegateCommand("SaisieTableauTiersCommand", typeof (CommandMenuManager), commandParameter => SaisieTableauTiersCommandExecuted()));
            }
        }
        private static void SaisieTableauTiersCommandExecuted()
        {
			// The third-party table uses its own proxy and plain Show, with no role chosen.
			ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOTableauFormProxy.Instance.Show();
        }

        #endregion

        #region ConsultationBalance

        public static ICommand ConsultationBalanceCommand
        {
            get
            {
                return _consultationBalanceCommand ?? (_consultationBalanceCommand = new UIDelegateCommand("ConsultationBalanceCommand", typeof (CommandMenuManager), commandParameter => ConsultationBalanceCommandExecuted()));
            }
        }
        private static void ConsultationBalanceCommandExecuted()
        {
            // The opening is wrapped in an Action instead of being called here, so the balance
            // form opens only when LancerActionEtMesurerSiNecessaire invokes that action.
            System.Action action = delegate { ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalanceFormProxy.Instance.Show(); };
			// The string is the label passed with the action. MesurerBalance.Value is read from
			// Performance.Default at each execution, so a change to that setting applies to the
			// next click without rebuilding the command.
			Performances.PerformanceHelper.LancerActionEtMesurerSiNecessaire(action, "Ouverture Consultation Balance depuis le ruban", Performances.Performance.Default.Modules.MesurerBalance.Value);
        }

        #endregion

        #region ConsultationBalFour
        public static ICommand ConsultationBalFourCommand
        {
            // This command is registered under the name string "ConsultationBalanceCommand", the
            // same string used by ConsultationBalanceCommand and by the client and revision
            // variants below; it has its own backing field and handler.
            get { return _consultationBalFourCommand ?? (_consultationBalFourCommand = new UIDelegateCommand("ConsultationBalanceCommand", typeof(CommandMenuManager), commandParameter => ConsultationBalFourCommandExecuted())); }
        }

        private static void ConsultationBalFourCommandExecuted()
        {
			// The supplier balance opens through its own proxy with ShowBalFour, without the
			// measuring wrapper that the general balance uses.
			ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalFourFormProxy.Instance.ShowBalFour();
        }
        #endregion

        #region ConsultationBalClient
        public static ICommand ConsultationBalClientCommand
        {
            // Also registered under "ConsultationBalanceCommand", with its own backing field and
            // handler.
            get { return _consultationBalClientCommand ?? (_consultationBalClientCommand = new UIDelegateCommand("ConsultationBalanceCommand", typeof(CommandMenuManager), commandParameter => ConsultationBalClientCommandExecuted())); }
        }

        private static void ConsultationBalClientCommandExecuted()
        {
			// The client balance opens through its own proxy with ShowBalClient.
			ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalClientFormProxy.Instance.ShowBalClient();
        }
        #endregion

        #region ConsultationBalRevision
        public static ICommand ConsultationBalRevisionCommand
        {
            // Also registered under "ConsultationBalanceCommand", with its own backing field and
            // handler.
            get { return _consultationBalRevisionCommand ?? (_consultationBalRevisionCommand = new UIDelegateCommand("ConsultationBalanceCommand", typeof(CommandMenuManager), commandParameter => ConsultationBalRevisionCommandExecuted())); }
        }

        private static void ConsultationBalRevisionCommandExecuted()
        {
			// The revision balance opens through its own proxy with ShowBalRevision.
			ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalRevisionFormProxy.Instance.ShowBalRevision();
        }
        #endregion

        #region ConsultationGL

        public static ICommand ConsultationGLCommand
        {
            get
            {
                // The handler is passed as a method group instead of a lambda, so
                // UIDelegateCommand calls it with the command parameter directly; the handler's
                // signature takes that object.
                return _consultationGLCommand ?? (_consultationGLCommand = new UIDelegateCommand("ConsultationGLCommand", typeof (CommandMenuManager), ConsultationGLCommandExecuted));
            }
        }
        /// <summary>
        /// parameter is accepted to match the delegate but is not read, so the ledger opens the
        /// same way whatever the ribbon passes.
        /// </summary>
        private static void ConsultationGLCommandExecuted(object parameter)
        {
            // Same measured-opening pattern as the balance: the Show call runs only when the
            // helper invokes the action. The label differs, and MesurerGL.Value is the setting
            // read at each execution.
            System.Action action = delegate { ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLFormProxy.Instance.Show(); };
            Performances.PerformanceHelper.LancerActionEtMesurerSiNecessaire(action, "Ouverture GL depuis le ruban", Performances.Performance.Default.Modules.MesurerGL.Value);
        }

        #endregion

        #region ConsultationJournaux

        public static ICommand ConsultationJournauxCommand
        {
            get
            {
                // Built lazily; the handler opens the journal consultation through
                // ConsultationJournalFormProxy.Instance.Show.
                return _consultationJournauxCommand ?? (_consultationJournauxCommand = new UIDelegateCommand("ConsultationJournauxCommand", typeof (CommandMenuManager), commandParameter => ConsultationJournauxCommandExecuted()));
            }
        }
        private static void ConsultationJournauxCommandExecuted()
        {
			ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationJournalFormProxy.Instance.Show();
		}

		#endregion ConsultationJournaux

		#region RechercherEcriture

		public static ICommand RechercherEcritureCommand
		{
			get
			{
				// The first read stores the command in _rechercherEcritureCommand; later reads
				// return that instance.
				return _rechercherEcritureCommand ?? ( _rechercherEcritureCommand = new UIDelegateCommand("RechercherEcritureCommand", typeof(CommandMenuManager), commandParameter => RechercherEcritureCommandExecuted()));
			}
		}
		
		private static void RechercherEcritureCommandExecuted()
		{
			// Entry search opens through ConsultationRechEcriFormProxy with a plain Show.
			ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.ConsultationRechEcriFormProxy.Instance.Show();
		}

		#endregion RechercherEcriture

		#region ConsultationBalanceAnalytique
		public static ICommand ConsultationBalanceAnalytiqueCommand
		{
			// Built lazily with a lambda that discards the parameter, unlike the analytical
			// general ledger below.
			get { return _consultationBalanceAnalytiqueCommand ?? (_consultationBalanceAnalytiqueCommand = new UIDelegateCommand("ConsultationBalanceAnalytiqueCommand", typeof(CommandMenuManager), commandParameter => ConsultationBalanceAnalytiqueCommandExecuted())); }
		}

		private static void ConsultationBalanceAnalytiqueCommandExecuted()
		{
			// The analytical balance proxy sits under Analytiques, whereas the analytical general
			// ledger below sits under Consultations.GLs.
			ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAnaFormProxy.Instance.Show();
		}
        #endregion

        #region ConsultationCalculsAnalytiques

        public static ICommand ConsultationCalculsAnalytiquesCommand
        {
            get
            {
                // Built lazily; the first read creates the command and later reads reuse it.
                return _consultationCalculsAnalytiquesCommand ?? (_consultationCalculsAnalytiquesCommand = new UIDelegateCommand("ConsultationCalculsAnalytiquesCommand", typeof(CommandMenuManager), commandParameter => ConsultationCalculsAnalytiquesCommandExecuted()));
            }
        }

        private static void ConsultationCalculsAnalytiquesCommandExecuted()
        {
            // Opens the analytical calculations consultation with a plain Show and no measuring
            // wrapper.
            ComptaGenerale.ComptaGenerale.Analytiques.ConsultationCalculsAnalytiquesFormProxy.Instance.Show();
        }
        #endregion

        #region ConsultationGLAnalytique
        public static ICommand ConsultationGLAnalytiqueCommand
		{
			// As with ConsultationGLCommand, the handler is passed as a method group and receives
			// the command parameter, which it does not read.
			get { return _consultationGLAnalytiqueCommand ?? (_consultationGLAnalytiqueCommand = new UIDelegateCommand("ConsultationGLAnalytiqueCommand", typeof(CommandMenuManager), ConsultationGLAnalytiqueCommandExecuted)); }
		}

		private static void ConsultationGLAnalytiqueCommandExecuted(object parameter)
		{
			ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytiqueFormProxy.Instance.Show();
		}
        #endregion

        #region RepartitionActiviteSurAutres

        /// <summary>
        ///	Commande <see cref="ICommand"/> de "Répartition activité sur autres".
        ///	Cette commande permet de lancer la saisie de répartition analytique par activité
        /// </summary>
        public static ICommand RepartitionActiviteSurAutresCommand
		{
			// The first read stores the command in _repartitionActiviteSurAutresCommand; later
			// reads return that instance.
			get { return _repartitionActiviteSurAutresCommand ?? (_repartitionActiviteSurAutresCommand = new UIDelegateCommand("RepartitionActiviteSurAutresCommand", typeof(CommandMenuManager), commandParameter => RepartitionActiviteSurAutresCommandExecuted())); }
		}

		/// <summary> 
		/// Méthode exécutée lorsque la commande <see cref="RepartitionActiviteSurAutresCommand"/> est lancée 
		/// </summary>
		private static void RepartitionActiviteSurAutresCommandExecuted()
		{
			ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionActiviteFormProxy.Instance.Show();
		}

		#endregion

		#region EcritureStandard

		/// <summary>
		///	Commande <see cref="ICommand"/> de saisie d'écriture modèle standard.
		///	Cette commande permet de lancer la saisie standard
		/// </summary>
		public static ICommand ModeleEcritureCommand
		{
			// Built lazily; the lambda ignores the parameter and calls the handler below.
			get { return _modeleEcritureCommand ?? (_modeleEcritureCommand = new UIDelegateCommand("ModeleEcritureCommand", typeof(CommandMenuManager), commandParameter => ModeleEcritureCommandExecuted())); }
		}

		/// <summary> 
		/// Méthode exécutée lorsque la commande <see cref="ModeleEcritureCommand"/> est lancée 
		/// </summary>
		private static void ModeleEcritureCommandExecuted()
		{
			ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModeleFormProxy.Instance.Show();
		}

		#endregion

		#region LibellesAutomatique

		public static ICommand LibellesAutomatiqueCommand
		{
			// Built lazily. The four label commands that follow each open a different proxy from
			// ParametresGeneraux.LibellesAutomatiques, so they share a namespace but no form.
			get { return _libellesAutomatiqueCommand ?? (_libellesAutomatiqueCommand = new UIDelegateCommand("LibellesAutomatiqueCommand", typeof(CommandMenuManager), commandParameter => LibellesAutomatiqueCommandExecuted())); }
		}

		private static void LibellesAutomatiqueCommandExecuted()
		{
			// Automatic labels open through SaisieLibelleAutomatiqueFormProxy with a plain Show.
			ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieLibelleAutomatiqueFormProxy.Instance.Show();
		}

		#endregion LibellesAutomatique

		#region LibellesReconnaissance

		public static ICommand LibellesReconnaissanceCommand
		{
			get { return _libellesReconnaissanceCommand ?? (_libellesReconnaissanceCommand = new UIDelegateCommand("LibellesReconnaissanceCommand", typeof(CommandMenuManager), commandParameter => LibellesReconnaissanceCommandExecuted())); }
		}

		private static void LibellesReconnaissanceCommandExecuted()
		{
			// Recognition settings open through SaisieParametrageLibelleReconnaissanceFormProxy.
			ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageLibelleReconnaissanceFormProxy.Instance.Show();
		}

		#endregion LibellesReconnaissance

		#region LibellesRubriques

		public static ICommand LibellesRubriquesCommand
		{
			get { return _libellesRubriquesCommand ?? (_libellesRubriquesCommand = new UIDelegateCommand("LibellesRubriquesCommand", typeof(CommandMenuManager), commandParameter => LibellesRubriquesCommandExecuted())); }
		}

		private static void LibellesRubriquesCommandExecuted()
		{
			// Sections open through SaisieRubriqueFormProxy.
			ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieRubriqueFormProxy.Instance.Show();
		}

		#endregion LibellesRubriques

		#region LibellesCategories

		public static ICommand LibellesCategoriesCommand
		{
			get { return _libellesCategoriesCommand ?? (_libellesCategoriesCommand = new UIDelegateCommand("LibellesCategoriesCommand", typeof(CommandMenuManager), commandParameter => LibellesCategoriesCommandExecuted())); }
		}

		private static void LibellesCategoriesCommandExecuted()
		{
            // Categories open through SaisieParametrageCategorieFormProxy.
            ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageCategorieFormProxy.Instance.Show();
		}

        #endregion LibellesCategories

        #region RafraichirListes
        /// <summary>
        /// Settable slot with no construction here; it stays null until other code assigns it.
        /// </summary>
        public static ICommand RafraichirListesCommand { get; set; }
		#endregion

		#region EcrituresPeriodiques

		public static ICommand EcrituresPeriodiquesCommand
		{
			get
			{
				// The first read stores the command in _ecrituresPeriodiquesCommand; every later
				// read returns that same instance.
				return _ecrituresPeriodiquesCommand ?? (_ecrituresPeriodiquesCommand = new UIDelegateCommand("EcrituresPeriodiquesCommand", typeof(CommandMenuManager), commandParameter => EcrituresPeriodiquesCommandExecuted()));
			}
		}
		private static void EcrituresPeriodiquesCommandExecuted()
		{
			// Periodic entries open through their own proxy with a plain Show, not through the
			// mask-based entry manager used for sales and treasury.
			ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresPeriodiquesFormProxy.Instance.Show();
		}
		#endregion

		#region ImportAutreLogiciel

		/// <summary>
		/// Commande permettant d'importer un fichier provenant d'un autre logiciel.
		/// </summary>
		public static ICommand ImportAutreLogicielCommand { get; set; }
		#endregion
	}
}
