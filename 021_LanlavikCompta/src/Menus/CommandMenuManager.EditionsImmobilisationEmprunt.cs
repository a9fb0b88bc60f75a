/*
 * Exposes menu commands for editions, results processing, fixed assets, loans, contracts, stocks
 * and revision as properties of the partial CommandMenuManager class. Each property builds its
 * UIDelegateCommand on first read and stores it in a backing field, so later reads return the same
 * object. Each command is bound to a private Executed method. These methods take one of three
 * routes: MenuDelphi.Executer with a legacy menu key and a sub-entry string;
 * AppelCommandeSiAutorise with the same pair plus a feature identifier; or the Instance of a form
 * proxy, whose display method is called directly. Only the two multi-entry loan and contract
 * commands read the command parameter, and it must parse as a Guid.
 */
using System;
using System.Windows.Input;
using Lanlavik.Compta.Common;
using static Lanlavik.Compta.Common.IdentifiantsFonctionnalites;
using static Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules;
using Lanlavik.Compta.ComptaGenerale.Utilitaires;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;


namespace Lanlavik.Compta.Menus
{
	public static partial class CommandMenuManager
	{
		
		
		/// <summary>
		/// While the backing field is null, the getter builds a new UIDelegateCommand and stores
		/// it; every later read returns that stored object. Bindings that read the property several
		/// times therefore share one command. Every command property with a body in this file uses
		/// this same shape. Only the two auto-properties differ: they keep whatever a caller
		/// assigns, and stay null until something assigns them.
		/// </summary>
		public static ICommand SuppressionEcritureExerciceCommand
		{
			get
			{
				if ((null == _suppressionEcritureExerciceCommand))
				{
					// The first argument repeats the property name and the second gives
					// CommandMenuManager as the owning type. The lambda discards commandParameter,
					// so any CommandParameter set on the menu item has no effect on this command.
					_suppressionEcritureExerciceCommand = (new UIDelegateCommand("SuppressionEcritureExerciceCommand", typeof(CommandMenuManager), ((object commandParameter) => SuppressionEcritureExerciceCommandExecuted())));
				}
				return _suppressionEcritureExerciceCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande de suppression des écritures de l'exercice
		/// </summary>
		private static void SuppressionEcritureExerciceCommandExecuted()
		{
			((UIFormProxy)(UIFormProxy<SuppressionEcritureExerciceFormProxy>.Instance)).ShowDialog();
		}
		
		/// <summary>
		/// Opens the projected balance sheet through the legacy module with menu key "miEtats" and
		/// sub-index "0". The financial statements command below passes the same pair, and both
		/// go through the same permission check.
		/// </summary>
		public static ICommand EditionsBilanProjeteCommand
		{
			get
			{
				if ((null == _editionsBilanProjeteCommand))
				{
					// As with most commands here, the lambda discards its argument. The projected
					// balance sheet and the financial statements commands end in identical calls,
					// so the two differ only in the name string and the backing field.
					_editionsBilanProjeteCommand = (new UIDelegateCommand("EditionsBilanProjeteCommand", typeof(CommandMenuManager), ((object commandParameter) => EditionsBilanProjeteCommandExecuted())));
				}
				return _editionsBilanProjeteCommand;
			}
		}
		
		/// <summary>
		/// Exécution de la commande Bilan Projete
		/// </summary>
		private static void EditionsBilanProjeteCommandExecuted()
		{
			// The key names a menu item in the legacy module and must match it exactly. The second
			// argument picks an entry under that item, and an empty string is passed where no
			// entry is chosen. It opens the financial statements screen, so the same right is checked.
			AppelCommandeSiAutorise("miEtats", "0", Resultats.ResultatsEtatsFinanciers);
		}
		
		/// <summary>
		/// This command dispatches exactly as the projected balance sheet command does. Changing
		/// the key, sub-entry or feature identifier in one of them without the other makes the two
		/// menu entries diverge.
		/// </summary>
		public static ICommand EditionsEtatsFinanciersCommand
		{
			get
			{
				if ((null == _editionsEtatsFinanciersCommand))
				{
					_editionsEtatsFinanciersCommand = (new UIDelegateCommand("EditionsEtatsFinanciersCommand", typeof(CommandMenuManager), ((object commandParameter) => EditionsEtatsFinanciersCommandExecuted())));
				}
				return _editionsEtatsFinanciersCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Editions Etats Financiers
		/// </summary>
		private static void EditionsEtatsFinanciersCommandExecuted()
		{
			// Under the miEtats key, this file uses sub-entries "0" to "4". The financial
			// statements use "0", management statements "1", tax returns "2", annexes "3" and the
			// PVAGO edition "4". Only sub-entry "0" is routed through AppelCommandeSiAutorise with
			// a feature identifier.
			AppelCommandeSiAutorise("miEtats", "0", Resultats.ResultatsEtatsFinanciers);
		}
		
		/// <summary>
		/// This command reaches the same legacy menu key as the financial statements but picks
		/// another entry under it.
		/// </summary>
		public static ICommand EditionsLiassesFiscalesCommand
		{
			get
			{
				if ((null == _editionsLiassesFiscalesCommand))
				{
					_editionsLiassesFiscalesCommand = (new UIDelegateCommand("EditionsLiassesFiscalesCommand", typeof(CommandMenuManager), ((object commandParameter) => EditionsLiassesFiscalesCommandExecuted())));
				}
				return _editionsLiassesFiscalesCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Editions Liasses Fiscales
		/// </summary>
		private static void EditionsLiassesFiscalesCommandExecuted()
		{
			// MenuDelphi.Executer is called directly here, so no feature identifier goes with the
			// call. This differs from sub-entry "0" of the same key.
			MenuDelphi.Executer("miEtats", "2");
		}
		
		public static ICommand EditionsPVAGOCommand
		{
			get
			{
				if ((null == _editionsPVAGOCommand))
				{
					_editionsPVAGOCommand = (new UIDelegateCommand("EditionsPVAGOCommand", typeof(CommandMenuManager), ((object commandParameter) => EditionsPVAGOCommandExecuted())));
				}
				return _editionsPVAGOCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande PVAGO
		/// </summary>
		private static void EditionsPVAGOCommandExecuted()
		{
			// Sub-entry "4" under miEtats; the string must match the entry the legacy menu expects
			// for this edition.
			MenuDelphi.Executer("miEtats", "4");
		}
		
		public static ICommand EditionsEtatsDeGestionCommand
		{
			get
			{
				if ((null == _editionsEtatsDeGestionCommand))
				{
					_editionsEtatsDeGestionCommand = (new UIDelegateCommand("EditionsEtatsDeGestionCommand", typeof(CommandMenuManager), ((object commandParameter) => EditionsEtatsDeGestionCommandExecuted())));
				}
				return _editionsEtatsDeGestionCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Editions Etats de gestion
		/// </summary>
		private static void EditionsEtatsDeGestionCommandExecuted()
		{
			// Sub-entry "1" under miEtats, again called without a feature identifier.
			MenuDelphi.Executer("miEtats", "1");
		}
		
		public static ICommand TraitementECRCommand
		{
			get
			{
				if ((null == _traitementECRCommand))
				{
					_traitementECRCommand = (new UIDelegateCommand("TraitementECRCommand", typeof(CommandMenuManager), ((object commandParameter) => TraitementECRCommandExecuted())));
				}
				return _traitementECRCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Traitement ECR
		/// </summary>
		private static void TraitementECRCommandExecuted()
		{
			// The empty second argument is passed here because this key names a single menu item,
			// not an entry under a group. The same holds for each other Executer call in this file
			// that passes an empty string.
			MenuDelphi.Executer("miResultatsTraitementECR", "");
		}
		
		public static ICommand TraitementECRMAJCommand
		{
			get
			{
				if ((null == _traitementECRMAJCommand))
				{
					_traitementECRMAJCommand = (new UIDelegateCommand("TraitementECRMAJCommand", typeof(CommandMenuManager), ((object commandParameter) => TraitementECRMAJCommandExecuted())));
				}
				return _traitementECRMAJCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Traitement MAJ ECR
		/// </summary>
		private static void TraitementECRMAJCommandExecuted()
		{
			// The key does not follow the command name. The legacy item reached is chosen by this
			// string alone, so renaming the command leaves its behaviour unchanged.
			MenuDelphi.Executer("miIntegrationFichierDossier", "");
		}
		
		public static ICommand EditionsAnnexesCommand
		{
			get
			{
				if ((null == _editionsAnnexesCommand))
				{
					_editionsAnnexesCommand = (new UIDelegateCommand("EditionsAnnexesCommand", typeof(CommandMenuManager), ((object commandParameter) => EditionsAnnexesCommandExecuted())));
				}
				return _editionsAnnexesCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Editions Annexes
		/// </summary>
		private static void EditionsAnnexesCommandExecuted()
		{
			// Sub-entry "3" under miEtats, called without a feature identifier.
			MenuDelphi.Executer("miEtats", "3");
		}
		
		public static ICommand EditionsAnalytiquesResultatCommand
		{
			get
			{
				if ((null == _editionsAnalytiquesResultatCommand))
				{
					_editionsAnalytiquesResultatCommand = (new UIDelegateCommand("EditionsAnalytiquesResultatCommand", typeof(CommandMenuManager), ((object commandParameter) => EditionsAnalytiquesResultatCommandExecuted())));
				}
				return _editionsAnalytiquesResultatCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Editions Analytiques Résultat
		/// </summary>
		private static void EditionsAnalytiquesResultatCommandExecuted()
		{
			// This "0" indexes entries under miEditAnalyt, not under miEtats. Sub-entry numbers
			// only mean something together with their key.
			MenuDelphi.Executer("miEditAnalyt", "0");
		}
		
		public static ICommand SimulateurFiscalCommand
		{
			get
			{
				if ((null == _simulateurFiscalCommand))
				{
					_simulateurFiscalCommand = (new UIDelegateCommand("SimulateurFiscalCommand", typeof(CommandMenuManager), ((object commandParameter) => SimulateurFiscalCommandExecuted())));
				}
				return _simulateurFiscalCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Simulateur Fiscal
		/// </summary>
		private static void SimulateurFiscalCommandExecuted()
		{
			// Gated with a composite identifier rather than one from the results group. The empty
			// sub-entry means the whole miSimulateurFiscal item is requested.
			AppelCommandeSiAutorise("miSimulateurFiscal", "", Composites.ResultatsSimulateurFiscalSocial);
		}
		
		public static ICommand SimulationEmpruntTravauxCommand
		{
			get
			{
				if ((null == _simulationEmpruntTravauxCommand))
				{
					_simulationEmpruntTravauxCommand = (new UIDelegateCommand("SimulationEmpruntTravauxCommand", typeof(CommandMenuManager), ((object commandParameter) => SimulationEmpruntTravauxCommandExecuted())));
				}
				return _simulationEmpruntTravauxCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Simulation Emprunt Travaux
		/// </summary>
		private static void SimulationEmpruntTravauxCommandExecuted()
		{
			// Another simulation item, dispatched directly to the legacy menu with no feature
			// identifier.
			MenuDelphi.Executer("miSimulationEmpruntTravaux", "");
		}
	
		/// <summary>
		/// This property starts the fixed-asset commands. Most of them call MenuDelphi.Executer
		/// with an empty sub-entry; consultation and printing instead pass an Immobilisations
		/// feature identifier.
		/// </summary>
		public static ICommand SaisieImmobilisationCommand
		{
			get
			{
				if ((null == _saisieImmobilisationCommand))
				{
					_saisieImmobilisationCommand = (new UIDelegateCommand("SaisieImmobilisationCommand", typeof(CommandMenuManager), ((object commandParameter) => SaisieImmobilisationCommandExecuted())));
				}
				return _saisieImmobilisationCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Saisie des immobilisations
		/// </summary>
		private static void SaisieImmobilisationCommandExecuted()
		{
			// Entry of fixed assets goes straight to the legacy item miSaisieImmo, with no feature
			// identifier.
			MenuDelphi.Executer("miSaisieImmo", "");
		}
		
		public static ICommand ConsultationImmobilisationCommand
		{
			get
			{
				if ((null == _consultationImmobilisationCommand))
				{
					_consultationImmobilisationCommand = (new UIDelegateCommand("ConsultationImmobilisationCommand", typeof(CommandMenuManager), ((object commandParameter) => ConsultationImmobilisationCommandExecuted())));
				}
				return _consultationImmobilisationCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Consultation des immobilisations
		/// </summary>
		private static void ConsultationImmobilisationCommandExecuted()
		{
			// This call passes Immobilisations.ImmobilisationsConsultation along with the key.
			// Changing the key here without changing the identifier would pair a different screen
			// with the consultation right.
			AppelCommandeSiAutorise("miConsultationImmo", "", Immobilisations.ImmobilisationsConsultation);
		}
		
		public static ICommand CalculAmortissementsImmobilisationCommand
		{
			get
			{
				if ((null == _calculAmortissementsImmobilisationCommand))
				{
					_calculAmortissementsImmobilisationCommand = (new UIDelegateCommand("CalculAmortissementsImmobilisationCommand", typeof(CommandMenuManager), ((object commandParameter) => CalculAmortissementsImmobilisationCommandExecuted())));
				}
				return _calculAmortissementsImmobilisationCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Calcul des amortissements des immobilisations
		/// </summary>
		private static void CalculAmortissementsImmobilisationCommandExecuted()
		{
			// Depreciation calculation is reached through the legacy key miImCalcAmts, with no
			// feature identifier.
			MenuDelphi.Executer("miImCalcAmts", "");
		}
		
		public static ICommand PassageEcrituresImmobilisationCommand
		{
			get
			{
				if ((null == _passageEcrituresImmobilisationCommand))
				{
					_passageEcrituresImmobilisationCommand = (new UIDelegateCommand("PassageEcrituresImmobilisationCommand", typeof(CommandMenuManager), ((object commandParameter) => PassageEcrituresImmobilisationCommandExecuted())));
				}
				return _passageEcrituresImmobilisationCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Passage d'écritures des immobilisations
		/// </summary>
		private static void PassageEcrituresImmobilisationCommandExecuted()
		{
			// Posting fixed-asset entries uses the legacy key miImPasseEcri, with no feature
			// identifier.
			MenuDelphi.Executer("miImPasseEcri", "");
		}
		
		public static ICommand ControlesEcartsImmobilisationCommand
		{
			get
			{
				if ((null == _controlesEcartsImmobilisationCommand))
				{
					_controlesEcartsImmobilisationCommand = (new UIDelegateCommand("ControlesEcartsImmobilisationCommand", typeof(CommandMenuManager), ((object commandParameter) => ControlesEcartsImmobilisationCommandExecuted())));
				}
				return _controlesEcartsImmobilisationCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Contrôles des écarts des immobilisations
		/// </summary>
		private static void ControlesEcartsImmobilisationCommandExecuted()
		{
			// The variance check uses miCtrleEcarts. Its key carries no "Im" prefix, unlike most
			// of its neighbours, so it must be kept exactly as written.
			MenuDelphi.Executer("miCtrleEcarts", "");
		}
		
		public static ICommand ImpressionImmobilisationCommand
		{
			get
			{
				if ((null == _impressionImmobilisationCommand))
				{
					_impressionImmobilisationCommand = (new UIDelegateCommand("ImpressionImmobilisationCommand", typeof(CommandMenuManager), ((object commandParameter) => ImpressionImmobilisationCommandExecuted())));
				}
				return _impressionImmobilisationCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Impression des immobilisations
		/// </summary>
		private static void ImpressionImmobilisationCommandExecuted()
		{
			// Printing is the second fixed-asset command that passes a feature identifier, here
			// ImmobilisationsEditions.
			AppelCommandeSiAutorise("miEditionImmo", "", Immobilisations.ImmobilisationsEditions);
		}
		
		public static ICommand SimulationQuatreAnsImmobilisationCommand
		{
			get
			{
				if ((null == _simulationQuatreAnsImmobilisationCommand))
				{
					_simulationQuatreAnsImmobilisationCommand = (new UIDelegateCommand("SimulationQuatreAnsImmobilisationCommand", typeof(CommandMenuManager), ((object commandParameter) => SimulationQuatreAnsImmobilisationCommandExecuted())));
				}
				return _simulationQuatreAnsImmobilisationCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Simulation des 4 ans des immobilisations
		/// </summary>
		private static void SimulationQuatreAnsImmobilisationCommandExecuted()
		{
			// The four-year simulation goes through miImmoSimul4ans, with an empty sub-entry.
			MenuDelphi.Executer("miImmoSimul4ans", "");
		}
		
		public static ICommand PassageForfaitReelImmobilisationCommand
		{
			get
			{
				if ((null == _passageForfaitReelImmobilisationCommand))
				{
					_passageForfaitReelImmobilisationCommand = (new UIDelegateCommand("PassageForfaitReelImmobilisationCommand", typeof(CommandMenuManager), ((object commandParameter) => PassageForfaitReelImmobilisationCommandExecuted())));
				}
				return _passageForfaitReelImmobilisationCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Passage Forfait-Reel des immobilisations
		/// </summary>
		private static void PassageForfaitReelImmobilisationCommandExecuted()
		{
			// Switching between flat-rate and actual regimes goes through miImPassageFR.
			MenuDelphi.Executer("miImPassageFR", "");
		}
		
		public static ICommand InterfaceImmobilisationCommand
		{
			get
			{
				if ((null == _interfaceImmobilisationCommand))
				{
					_interfaceImmobilisationCommand = (new UIDelegateCommand("InterfaceImmobilisationCommand", typeof(CommandMenuManager), ((object commandParameter) => InterfaceImmobilisationCommandExecuted())));
				}
				return _interfaceImmobilisationCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Intégration interface des immobilisations
		/// </summary>
		private static void InterfaceImmobilisationCommandExecuted()
		{
			// Interface integration for fixed assets goes through miImInterfEntree.
			MenuDelphi.Executer("miImInterfEntree", "");
		}
		
		public static ICommand RenumerotationImmobilisationCommand
		{
			get
			{
				if ((null == _renumerotationImmobilisationCommand))
				{
					_renumerotationImmobilisationCommand = (new UIDelegateCommand("RenumerotationImmobilisationCommand", typeof(CommandMenuManager), ((object commandParameter) => RenumerotationImmobilisationCommandExecuted())));
				}
				return _renumerotationImmobilisationCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Renumerotation des immobilisations
		/// </summary>
		private static void RenumerotationImmobilisationCommandExecuted()
		{
			// Renumbering goes through miImRenumerotation, with no feature identifier.
			MenuDelphi.Executer("miImRenumerotation", "");
		}
		
		public static ICommand PlanComptableImmobilisationCommand
		{
			get
			{
				if ((null == _planComptableImmobilisationCommand))
				{
					_planComptableImmobilisationCommand = (new UIDelegateCommand("PlanComptableImmobilisationCommand", typeof(CommandMenuManager), ((object commandParameter) => PlanComptableImmobilisationCommandExecuted())));
				}
				return _planComptableImmobilisationCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Plan comptable des immobilisations 
		/// </summary>
		private static void PlanComptableImmobilisationCommandExecuted()
		{
			// The key uses lower-case letters after "Plan" (miPlancomptableimmo). It has to be
			// kept as written for the legacy menu lookup.
			MenuDelphi.Executer("miPlancomptableimmo", "");
		}
		
		/// <summary>
		/// This is one of only two commands in this file whose Executed method receives the command
		/// parameter. The parameter must carry an identifier.
		/// </summary>
		public static ICommand SaisieEmpruntMultiCommand
		{
			get
			{
				if ((null == _saisieEmpruntMultiCommand))
				{
					// Unlike most commands here, the lambda forwards commandParameter, so the
					// value bound to CommandParameter in the menu decides which entry is opened.
					_saisieEmpruntMultiCommand = (new UIDelegateCommand("SaisieEmpruntMultiCommand", typeof(CommandMenuManager), ((commandParameter) => SaisieEmpruntMultiCommandExecuted(commandParameter))));
				}
				return _saisieEmpruntMultiCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Saisie Emprunt Multi
		/// </summary>
		private static void SaisieEmpruntMultiCommandExecuted(object parameter)
		{
			// The value is converted with ToString and then parsed. A boxed Guid works because its
			// default string form is accepted by Guid.TryParse. A string such as "{…}" with
			// braces, or 32 plain hex digits, is also accepted.
			Guid id;
			// A null parameter short-circuits before ToString is called. Text that does not parse,
			// such as "abc", makes TryParse return false. In both cases the method returns without
			// showing anything and without raising an error.
			if (((null != parameter) 
						&& Guid.TryParse(parameter.ToString(), out id)))
			{
				// The parsed id is handed to ShowModalMulti on the loan entry proxy. This line is
				// reached only after a successful parse.
				UIFormProxy<Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmpruntFormProxy>.Instance.ShowModalMulti(id);
			}
		}
		
		/// <summary>
		/// This is the contract counterpart of the multi-entry loan command and takes its Guid from
		/// the command parameter in the same way.
		/// </summary>
		public static ICommand SaisieContratMultiCommand
		{
			get
			{
				if ((null == _saisieContratMultiCommand))
				{
					// The lambda forwards commandParameter so the identifier reaches the Executed
					// method.
					_saisieContratMultiCommand = (new UIDelegateCommand("SaisieContratMultiCommand", typeof(CommandMenuManager), ((commandParameter) => SaisieContratMultiCommandExecuted(commandParameter))));
				}
				return _saisieContratMultiCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Saisie Contrat Multi
		/// </summary>
		private static void SaisieContratMultiCommandExecuted(object parameter)
		{
			Guid id;
			// A null or unparsable parameter skips the window silently, exactly as in the loan
			// version.
			if (((null != parameter)
						&& Guid.TryParse(parameter.ToString(), out id)))
			{
				// The contract proxy is opened with ShowModalCreationMulti, not ShowModalMulti, so
				// the loan and contract paths call different methods on their proxies.
				UIFormProxy<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContratFormProxy>.Instance.ShowModalCreationMulti(id);
			}
		}
	
		/// <summary>
		/// This loan chart of accounts command uses the form proxy directly instead of the legacy
		/// menu.
		/// </summary>
		public static ICommand PlanComptableEmpruntCommand
		{
			get
			{
				if ((null == _planComptableEmpruntCommand))
				{
					// The lambda parameter is untyped here but is still discarded, so it behaves
					// like the explicitly typed lambdas elsewhere.
					_planComptableEmpruntCommand = (new UIDelegateCommand("PlanComptableEmpruntCommand", typeof(CommandMenuManager), (commandParameter => PlanComptableEmpruntCommandExecuted())));
				}
				return _planComptableEmpruntCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Plan comptable emprunt
		/// </summary>
		private static void PlanComptableEmpruntCommandExecuted()
		{
			// ShowModeClassique is called on the loan account entry proxy. The contract chart of
			// accounts command below makes the same call on its own proxy.
			UIFormProxy<Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieCompteEmpruntFormProxy>.Instance.ShowModeClassique();
		}
		
		/// <summary>
		/// Loan consultation opens a form proxy rather than a legacy menu item.
		/// </summary>
		public static ICommand ConsultationEmpruntCommand
		{
			get
			{
				if ((null == _consultationEmpruntCommand))
				{
					_consultationEmpruntCommand = (new UIDelegateCommand("ConsultationEmpruntCommand", typeof(CommandMenuManager), ((object commandParameter) => ConsultationEmpruntCommandExecuted())));
				}
				return _consultationEmpruntCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Consultation emprunt
		/// </summary>
		private static void ConsultationEmpruntCommandExecuted()
		{
			// The consultation and closing-consultation commands for loans both end in this same
			// ShowConsultationEmprunt call.
			UIFormProxy<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmpruntFormProxy>.Instance.ShowConsultationEmprunt();
		}
	
		/// <summary>
		/// This command reaches the same form and method as the plain loan consultation. The two
		/// commands differ only in name and backing field.
		/// </summary>
		public static ICommand ConsultationEmpruntClotureCommand
		{
			get
			{
				if ((null == _consultationEmpruntClotureCommand))
				{
					_consultationEmpruntClotureCommand = (new UIDelegateCommand("ConsultationEmpruntClotureCommand", typeof(CommandMenuManager), ((object commandParameter) => ConsultationEmpruntClotureCommandExecuted())));
				}
				return _consultationEmpruntClotureCommand;
			}
		}

		/// <summary>
		/// Execution de la commande Consultation Clôture Emprunt
		/// </summary>
		private static void ConsultationEmpruntClotureCommandExecuted()
		{
			// This is identical to the plain consultation call. A change meant only for the
			// closing view has to be made in this method without touching the other.
			UIFormProxy<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmpruntFormProxy>.Instance.ShowConsultationEmprunt();
		}
		
		public static ICommand SaisieEngagementsEmpruntCommand
		{
			get
			{
				if ((null == _saisieEngagementsEmpruntCommand))
				{
					_saisieEngagementsEmpruntCommand = (new UIDelegateCommand("SaisieEngagementsEmpruntCommand", typeof(CommandMenuManager), ((object commandParameter) => SaisieEngagementsEmpruntCommandExecuted())));
				}
				return _saisieEngagementsEmpruntCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Saisie engagements emprunt
		/// </summary>
		private static void SaisieEngagementsEmpruntCommandExecuted()
		{
			// Loan commitments entry goes through the legacy key miEmprEngagements, with no
			// sub-entry.
			MenuDelphi.Executer("miEmprEngagements", "");
		}
		
		public static ICommand ImpressionEmpruntCommand
		{
			get
			{
				if ((null == _impressionEmpruntCommand))
				{
					_impressionEmpruntCommand = (new UIDelegateCommand("ImpressionEmpruntCommand", typeof(CommandMenuManager), ((object commandParameter) => ImpressionEmpruntCommandExecuted())));
				}
				return _impressionEmpruntCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Impression des emprunts
		/// </summary>
		private static void ImpressionEmpruntCommandExecuted()
		{
			// Loan printing goes through miEmprEdition, with no feature identifier.
			MenuDelphi.Executer("miEmprEdition", "");
		}
		
		// Contrats -----------------------------------------
	
		public static ICommand PlanComptableContratCommand
		{
			// This getter is part of the contract commands. It mirrors the loan chart of accounts
			// pattern, using the contract proxies.
			get
			{
				if ((null == _planComptableContratCommand))
				{
					_planComptableContratCommand = (new UIDelegateCommand("PlanComptableContratCommand", typeof(CommandMenuManager), (commandParameter => PlanComptableContratCommandExecuted())));
				}
				return _planComptableContratCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Plan comptable Contrat
		/// </summary>
		private static void PlanComptableContratCommandExecuted()
		{
			// ShowModeClassique is called on the contract account entry proxy, just as the loan
			// version does for loans.
			UIFormProxy<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieCompteContratFormProxy>.Instance.ShowModeClassique();
		}
		
		public static ICommand ConsultationContratCommand
		{
			get
			{
				if ((null == _consultationContratCommand))
				{
					_consultationContratCommand = (new UIDelegateCommand("ConsultationContratCommand", typeof(CommandMenuManager), ((object commandParameter) => ConsultationContratCommandExecuted())));
				}
				return _consultationContratCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Consultation Contrat
		/// </summary>
		private static void ConsultationContratCommandExecuted()
		{
			// Contract consultation and closing consultation both call ShowConsultationContrat on
			// the same proxy.
			UIFormProxy<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContratsFormProxy>.Instance.ShowConsultationContrat();
		}
	
		public static ICommand ConsultationContratClotureCommand
		{
			get
			{
				if ((null == _consultationContratClotureCommand))
				{
					_consultationContratClotureCommand = (new UIDelegateCommand("ConsultationContratClotureCommand", typeof(CommandMenuManager), ((object commandParameter) => ConsultationContratClotureCommandExecuted())));
				}
				return _consultationContratClotureCommand;
			}
		}

		/// <summary>
		/// Execution de la commande Consultation Clôture Contrat
		/// </summary>
		private static void ConsultationContratClotureCommandExecuted()
		{
			// This is the same call as the plain contract consultation, so both menu entries open
			// the same view in the same way.
			UIFormProxy<Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContratsFormProxy>.Instance.ShowConsultationContrat();
		}
		
		public static ICommand ImpressionContratCommand
		{
			get
			{
				if ((null == _impressionContratCommand))
				{
					_impressionContratCommand = (new UIDelegateCommand("ImpressionContratCommand", typeof(CommandMenuManager), ((object commandParameter) => ImpressionContratCommandExecuted())));
				}
				return _impressionContratCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Impression des contrats
		/// </summary>
		private static void ImpressionContratCommandExecuted()
		{
			// Contract printing goes back to the legacy menu through miEditionContrat.
			MenuDelphi.Executer("miEditionContrat", "");
		}
		
		public static ICommand SimulationEmpruntCommand
		{
			get
			{
				if ((null == _simulationEmpruntCommand))
				{
					_simulationEmpruntCommand = (new UIDelegateCommand("SimulationEmpruntCommand", typeof(CommandMenuManager), ((object commandParameter) => SimulationEmpruntCommandExecuted())));
				}
				return _simulationEmpruntCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Simulation Emprunt
		/// </summary>
		private static void SimulationEmpruntCommandExecuted()
		{
			// This loan simulation uses the key miSimulationEmprunt, which is distinct from the
			// works-loan simulation key used earlier.
			MenuDelphi.Executer("miSimulationEmprunt", "");
		}
	
		/// <summary>
		/// This property is the first of the stock commands. Its getter stores and returns one
		/// command, in the same way as the others.
		/// </summary>
		public static ICommand ParamStockApproCommand
		{
			get
			{
				if ((null == _paramStockApproCommand))
				{
					_paramStockApproCommand = (new UIDelegateCommand("ParamStockApproCommand", typeof(CommandMenuManager), ((object commandParameter) => ParamStockApproCommandExecuted())));
				}
				return _paramStockApproCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Paramétrages des stocks d'approvisionnement
		/// </summary>
		private static void ParamStockApproCommandExecuted()
		{
			((UIFormProxy)(UIFormProxy<Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages.SaisieParamStocksApproGLFormProxy>.Instance)).ShowDialog();
		}
		
		public static ICommand SaisieLignesStockCommand
		{
			get
			{
				if ((null == _saisieLignesStockCommand))
				{
					_saisieLignesStockCommand = (new UIDelegateCommand("SaisieLignesStockCommand", typeof(CommandMenuManager), ((object commandParameter) => SaisieLignesStockCommandExecuted())));
				}
				return _saisieLignesStockCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande Saisie des lignes
		/// </summary>
		private static void SaisieLignesStockCommandExecuted()
		{
			// The identifier is written fully qualified. Because of the using static directives at
			// the top, it points to the same member as the shorter form used in other calls.
			AppelCommandeSiAutorise("miSaisieLigneStocks", "", IdentifiantsFonctionnalites.Modules.Stocks.StocksSaisieLignes);
		}

		public static ICommand TransfertStockCommand
		{
			get
			{
				if ((null == _transfertStockCommand))
				{
					_transfertStockCommand = (new UIDelegateCommand("TransfertStockCommand", typeof(CommandMenuManager), ((object commandParameter) => TransfertStockCommandExecuted())));
				}
				return _transfertStockCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande TransfertStockCommand
		/// </summary>
		private static void TransfertStockCommandExecuted()
		{
			// Transfer to accounting for stocks uses the legacy key miPassEcritureStocks, with an
			// empty sub-entry.
			MenuDelphi.Executer("miPassEcritureStocks", "");
		}
		
		public static ICommand ImpressionStockCommand
		{
			get
			{
				if ((null == _impressionStockCommand))
				{
					_impressionStockCommand = (new UIDelegateCommand("ImpressionStockCommand", typeof(CommandMenuManager), ((object commandParameter) => ImpressionStockCommandExecuted())));
				}
				return _impressionStockCommand;
			}
		}
		
		/// <summary>
		/// Execution de la commande ImpressionStockCommand
		/// </summary>
		private static void ImpressionStockCommandExecuted()
		{
			// Stock printing goes through miEditionStocks.
			MenuDelphi.Executer("miEditionStocks", "");
		}
		
		public static ICommand ImpressionIsastockCommand
		{
			get
			{
				if ((null == _impressionIsastockCommand))
				{
					_impressionIsastockCommand = (new UIDelegateCommand("ImpressionIsastockCommand", typeof(CommandMenuManager), ((object commandParameter) => ImpressionIsastockCommandExecuted())));
				}
				return _impressionIsastockCommand;
			}
		}

		/// <summary>
		/// Execution de la commande ImpressionIsastockCommand
		/// </summary>
		private static void ImpressionIsastockCommandExecuted()
		{
			// This command reaches the separate legacy item miEdLogStock rather than the general
			// stock edition above.
			MenuDelphi.Executer("miEdLogStock", "");
		}

        /// <summary>
        /// Ouvrir une diffusion sur le domaine autorisé 
        /// </summary>
        public static ICommand OuvrirDiffusionDomaineAutoriseCommand { get; set; }

        /// <summary>
        /// This is built lazily like the others, unlike the settable auto-property just above it,
        /// which stays null until assigned.
        /// </summary>
        public static ICommand ConsultationAvancementSaisieParJournalCommand
        {
            get
            {
                if ((null == _consultationAvancementSaisieParJournalCommand))
                {
                    // The Executed method named in the lambda drops the usual "Command" infix, so
                    // the method name does not follow the property name here.
                    _consultationAvancementSaisieParJournalCommand = (new UIDelegateCommand("ConsultationAvancementSaisieParJournalCommand", typeof(CommandMenuManager), ((object commandParameter) => ConsultationAvancementSaisieParJournalExecuted())));
                }
                return _consultationAvancementSaisieParJournalCommand;
            }
        }

        /// <summary>
        /// The proxy is called through the non-generic UIFormProxy type, as in the dialog commands.
        /// This one calls Show instead of the ShowDialog used by the deletion and stock parameter
        /// commands.
        /// </summary>
        private static void ConsultationAvancementSaisieParJournalExecuted()
        {
            ((UIFormProxy)(UIFormProxy<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationAvancementSaisieJournalFormProxy>.Instance)).Show();
        }

        /// <summary>
        /// Ouvrir dossier en revise 
        /// </summary>
        public static ICommand OuvrirDossierRevisionCommand { get; set; }

        /// <summary>
        /// The revision printing getter follows the same lazy pattern. It sits after the settable
        /// revision property, which this file never assigns.
        /// </summary>
        public static ICommand ImpressionRevisionCommand
        {
            get
            {
                if ((null == _impressionRevisionCommand))
                {
                    _impressionRevisionCommand = (new UIDelegateCommand("ImpressionRevisionCommand", typeof(CommandMenuManager), ((object commandParameter) => ImpressionRevisionCommandExecuted())));
                }
                return _impressionRevisionCommand;
            }
        }

        /// <summary>
        /// Execution de la commande Impression révision
        /// </summary>
        private static void ImpressionRevisionCommandExecuted()
        {
            // Revision printing goes to the legacy item miEditionIsarevise, with no sub-entry and
            // no feature identifier.
            MenuDelphi.Executer("miEditionIsarevise", "");
        }
	}
}
