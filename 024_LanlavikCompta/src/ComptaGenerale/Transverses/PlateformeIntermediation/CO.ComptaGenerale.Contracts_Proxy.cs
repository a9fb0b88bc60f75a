/*
 * Declares WCF service contracts for accounting services: key and access handling for the
 * intermediation platform, backup and restore, saved views, maintenance utilities, coherence
 * checks, a defusion sequence, temporary codes, purge of deletion history, secret regeneration and
 * configurable imports. Each interface sets a ServiceContract Name, so clients see that name
 * rather than the C# interface name, and renaming the interface alone does not change the wire
 * contract. Except for the two one-way operations, every operation is request-reply, so callers
 * wait for the reply even when the method returns void. Results come back wrapped in
 * BusinessResult or SimpleBusinessResultV2, except for the void operations and the three file
 * operations.
 */
using System;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde;
using Lanlavik.Compta.ComptaGenerale.Utilitaires;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.DemanderCodeTempoPI;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.PurgeHistorique;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.CtrlCoherence;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.Defusion;
using Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables;

////////////////////////////////////////////////
// Generation du contract
// Cf. https://msdn.microsoft.com/fr-fr/library/ms733065(v=vs.110).aspx
namespace Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation {
	/// <summary>
	/// Exposed as IPlateformeIntermediationService; operations here take an int domaineId rather
	/// than the Guid dossier identifiers used by the other contracts.
	/// </summary>
	[System.ServiceModel.ServiceContract(Name = "IPlateformeIntermediationService")]
	[Lanlavik.ServiceModel.StandardFaults]
	public interface IPlateformeIntermediationServiceDynamic_ForWCF {
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistrerClePI(AccesExterne accesPI);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult DesactiverClePI(int domaineId);
		
		/// <summary>
		/// Returns the encrypted external access for the caller's context, while the next operation
		/// returns it for an explicit domaineId.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<AccesExterne> ObtenirAccesExterneChiffre();
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<AccesExterne> ObtenirAccesExterneChiffrePourUnDomaine(int domaineId);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<byte[]> ObtenirSecret(int domaineId);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> CleExiste(int domaineId);
	}
}

namespace Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation {
	/// <summary>
	/// A separate contract with a single operation, so it can be published on its own endpoint
	/// apart from the main platform contract.
	/// </summary>
	[System.ServiceModel.ServiceContract(Name = "IPlateformeIntermediationTransPSService")]
	[Lanlavik.ServiceModel.StandardFaults]
	public interface IPlateformeIntermediationTransPSServiceDynamic_ForWCF {
		
		/// <summary>
		/// Same signature as ObtenirAccesExterneChiffre in IPlateformeIntermediationService, but
		/// this one carries AnonymousAccess, so which contract a client binds to decides whether
		/// the call needs an authenticated user.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		[Lanlavik.ServiceModel.AnonymousAccess()]
		Lanlavik.Data.BusinessResult<AccesExterne> ObtenirAccesExterneChiffre();
	}
}

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes {
	/// <summary>
	/// The backup contract mixes BusinessResult operations with two void maintenance operations.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="ISauvegardeService")]
	[Lanlavik.ServiceModel.StandardFaults]
	public interface ISauvegardeServiceDynamic_ForWCF {
		
		/// <summary>
		/// The wire operation name is SauvegardeEntrepriseV2 while the C# method stays
		/// SauvegardeEntreprise; clients match on the Name, so changing it breaks existing callers
		/// even though the code still compiles.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="SauvegardeEntrepriseV2")]
		Lanlavik.Data.BusinessResult SauvegardeEntreprise(Lanlavik.Compta.Common.Echanges.Commun.ContexteExtraction<Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionSauvegarde> contexte, System.Guid identifiantTraitement);
		
		/// <summary>
		/// Also renamed on the wire, to RemonteEntrepriseV2; the ContexteIntegration wraps a
		/// DefinitionRemontee, the same type that RemonterDossierSQLGC in the defusion contract
		/// returns.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="RemonteEntrepriseV2")]
		Lanlavik.Data.BusinessResult RemonteEntreprise(Lanlavik.Compta.Common.Echanges.Commun.ContexteIntegration<Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionRemontee> contexte, System.Guid identifiantTraitement);
		
		/// <summary>
		/// Both arguments are Guids with the new perimeter first and the old one second; swapping
		/// them still compiles, so callers must keep this order.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult RecodifierPerimetreIdProgTrvPerio(System.Guid nouveauPerimetreId, System.Guid ancienPerimetreId);
		
		/// <summary>
		/// Void but not one-way: the caller blocks until the service finishes and still receives
		/// any fault.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		void ReconstruireIndexBDDSiPossible(bool estModeTSE);
		
		[System.ServiceModel.OperationContractAttribute()]
		void MajStatBDDSiPossible(bool estModeTSE);
		
		/// <summary>
		/// The caller passes its own default directory along with the module enum and gets a
		/// directory path back as a string.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<string> DonnerRepertoireSauvegardeAuto(Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes.Enumerations.ModuleAppelantSauvegarde moduleAppelant, string repertoireParDefaut);
	}
}

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues {
	/// <summary>
	/// Saved views are looked up by window code, user login or user id, and dossier id; default
	/// views are stored per user and window code.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IVueService")]
	[Lanlavik.ServiceModel.StandardFaults]
	public interface IVueServiceDynamic_ForWCF {
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Vue> ChargerVue(string codeFenetre, string loginUtilisateur, System.Guid dossierId);

		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerVue(Vue vue);
	
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult MettreAJourValeurVue(Vue vue);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistrerVue(Vue vue);
		
		/// <summary>
		/// The estDossierEtalon flag is sent with the dossier id, so the same operation serves both
		/// ordinary and reference dossiers.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Vue>> ChargerListeVues(System.Guid dossierId, bool estDossierEtalon);
		
		/// <summary>
		/// Saves a default view for one user and window code; the matching delete is the next
		/// operation, and the one after it removes every default for that user.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistrerVueDefautUtilisateur(System.Guid utilisateurId, string codeFenetre, Vue vue);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerVueDefautUtilisateur(System.Guid utilisateurId, string codeFenetre);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerVuesDefautUtilisateur(System.Guid utilisateurId);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Vue> ChargerVueDefautUtilisateur(System.Guid utilisateurId, System.Guid dossierId, string codeFenetre);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Vue> ChargerVueDefautEtalon(string codeFenetre, System.Guid dossierId);
		
		/// <summary>
		/// Unlike the other default-view deletes, this one identifies the default by the Vue itself
		/// together with the user id.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerVueParDefaut(Vue vue, System.Guid utilisateurId);
		
		/// <summary>
		/// Takes a list of view ids and returns a list of views in a single call.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Vue>> ChargerVuesParId(System.Collections.Generic.List<System.Guid> listeVueId);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerToutesVuesCommunes();
		
		/// <summary>
		/// Saves a whole list of imported views in one call.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistrerImport(System.Collections.Generic.List<Vue> listeVuesImportees);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult MettreAJourListeVueAdministrer(System.Collections.Generic.List<Vue> vuesAModifier);
	}
}

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires {
	/// <summary>
	/// Exposed as IUtilitaireService; several operations hand back extra output through out
	/// parameters.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IUtilitaireService")]
	[Lanlavik.ServiceModel.StandardFaults]
	public interface IUtilitaireServiceDynamic_ForWCF {
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerEcritureExercice(System.Guid dossierId, System.Guid exerciceId);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<string> HarmoniserANouveauxClientPrestataire(ParamHarmoANouveauClientPrest paramHarmoANouveauClientPrest, System.Guid ecriANId);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<string> JouerRequeteCoInitSQL(string requete);
		
		/// <summary>
		/// In WCF, out parameters travel back in the reply message together with the
		/// BusinessResult, so the report text and treatment state reach the caller whether or not
		/// the result reports success.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult CorrigerDoublonRapprochementBancaire(string codeUtilisateur, System.Collections.Generic.List<System.Guid> listeIdDossier, out string texteRapport, out Lanlavik.Progiciel.Data.Treatment.TreatmentState etatRapport);
		
		/// <summary>
		/// Returns the affected dossiers and fills the same out report pair as the correction
		/// operation, so the two can be called one after the other on the same list of dossier ids.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>> DetecterDossierDoublonRapprochementBancaire(System.Collections.Generic.List<System.Guid> listeIdDossier, out string texteRapport, out Lanlavik.Progiciel.Data.Treatment.TreatmentState etatRapport);
		
		[System.ServiceModel.OperationContractAttribute()]
		void NettoyerRolesParasites();
		
		/// <summary>
		/// The SQL version is the result value, and the instance name comes back through the out
		/// parameter.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Version> ObtienVersionBaseSQL(out string nomInsatanceSql);
		
		/// <summary>
		/// Takes schema names and returns a dictionary from each name string to a System.Version.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, System.Version>> ObtienVersionSchema(System.Collections.Generic.List<string> nomsSchemas);

		/// <summary>
		/// Takes a list of exercises and returns a single List&lt;int&gt; for all of them.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<int>> ObtienNombreJrnxExo(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> listeExercices);

		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<int>> ObtienNombreCompteExo(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> listeExercices);
	}
}

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.CtrlCoherence {
	/// <summary>
	/// The single operation returns a TreatmentReport inside the BusinessResult rather than a plain
	/// success flag.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="ICtrlCoherenceService")]
	[Lanlavik.ServiceModel.StandardFaults]
	public interface ICtrlCoherenceServiceDynamic_ForWCF {
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> ControlerCoherenceDossier(System.Guid dossierId);
	}
}

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.Defusion {
	/// <summary>
	/// The signatures chain: the COCompta check builds a ContexteDefusionGC from the parameters,
	/// the GC check receives such a context and returns one, and the backup and restore operations
	/// take that context.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IDefusionDossierGCService")]
	[Lanlavik.ServiceModel.StandardFaults]
	public interface IDefusionDossierGCServiceDynamic_ForWCF {

		/// <summary>
		/// Anonymous access on the two check operations means these calls run without an authenticated
		/// user; anything they do must not depend on a caller identity. The backup and the restore
		/// require an authenticated user.
		/// </summary>
		[System.ServiceModel.OperationContract()]
		[Lanlavik.ServiceModel.AnonymousAccess()]
		Lanlavik.Data.BusinessResult<ContexteDefusionGC> ControleSaisieDefusionEtCreationContexteCOCompta(ParametreDefusionGC parametreDefusionGC);

		/// <summary>
		/// Receives both the original parameters and an existing context and returns a context, so
		/// it can build on what the COCompta check produced.
		/// </summary>
		[System.ServiceModel.OperationContract()]
		[Lanlavik.ServiceModel.AnonymousAccess()]
		Lanlavik.Data.BusinessResult<ContexteDefusionGC> ControleSaisieDefusionEtCreationContexteGC(ParametreDefusionGC parametreDefusionGC, ContexteDefusionGC contexteDefusionGC);

		[System.ServiceModel.OperationContract()]
		Lanlavik.Data.BusinessResult SauvegarderDossierSQLGC(ContexteDefusionGC contexteDefusionGC);

		/// <summary>
		/// The restore returns a DefinitionRemontee rather than a bare success result.
		/// </summary>
		[System.ServiceModel.OperationContract()]
		Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionRemontee> RemonterDossierSQLGC(ContexteDefusionGC contexteDefusionGC);
	}
}

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.GestionCodeTempoPI {
	/// <summary>
	/// Two request operations return a CodeTemporaire; the third takes the code back as a plain
	/// string for authentication.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IGestionCodeTempoPIService")]
	[Lanlavik.ServiceModel.StandardFaults]
	public interface IGestionCodeTempoPIServiceDynamic_ForWCF {
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<CodeTemporaire> DemanderCodeTempoPI(int domaineId);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<CodeTemporaire> DemanderCodeTempoChangementPostePI(int domaineId);
		
		/// <summary>
		/// Takes the temporary code as a string rather than a CodeTemporaire, along with the same
		/// domaineId used to request it.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult DemanderAuthentificationPIViaCodeTempo(int domaineId, string codeTempo);
	}
}

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.PurgeHistorique {
	/// <summary>
	/// Purge can run through a filter object or for a single dossier up to a given date.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IPurgeHistoriqueSuppressionService")]
	[Lanlavik.ServiceModel.StandardFaults]
	public interface IPurgeHistoriqueSuppressionServiceDynamic_ForWCF {
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult PurgerHistoriquesSuppression(int domaineId, FiltrePurgeHistoriqueSuppression filtrePurgeHistoriqueSuppression);
		
		/// <summary>
		/// The purge type is sent as a raw int, so the contract itself puts no limit on which
		/// values a caller may pass.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult PurgerHistoriquesSuppressionDossier(int domaineId, System.Guid dossierId, System.DateTime datePurge, int valeurTypePurge);
	}
}

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.RegenererSecret {
	[System.ServiceModel.ServiceContractAttribute(Name="IRegenererSecretService")]
	[Lanlavik.ServiceModel.StandardFaults]
	public interface IRegenererSecretServiceDynamic_ForWCF {
		
		/// <summary>
		/// Takes only a validation code string and, unlike most operations here, no domain or
		/// dossier identifier.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult RegenererSecret(string codeValidation);
	}
}

namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables {
	/// <summary>
	/// Import and delete operations return SimpleBusinessResultV2 wrappers around V1 result types;
	/// the versioned names keep the wire contract stable.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IInterfaceParametrageLongTreatmentServiceV1")]
	[Lanlavik.ServiceModel.StandardFaults]
	public interface IInterfaceParametrageLongTreatmentServiceV1Dynamic_ForWCF {
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.SimpleBusinessResultV2<ImportEcrituresRetourV1> ImporterListeEcritureJournal(ImportJournalParamV1 importParam);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.SimpleBusinessResultV2<ImportEcrituresRetourV1> ImporterListeEcritureBalance(ImportBalanceParamV1 importParam);
		
		/// <summary>
		/// Takes the same SuppressionEcrituresParamV1 that VerifierSuppressionEstPossibleDansImport
		/// accepts, so a caller can check with one parameter object before deleting.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.SimpleBusinessResultV2<SuppressionEcrituresRetourV1> SupprimerEcrituresSuivantImport(SuppressionEcrituresParamV1 ecritureSuppressionParam);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.SimpleBusinessResultV2<ImportComptesRetourV1> ImporterListeCompte(ImportComptesParamV1 importationComptesParamV1);
	}
}

namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables {
	/// <summary>
	/// Both operations are one-way: the client sends the message and does not wait, gets no return
	/// value, and does not receive service faults for the call.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IInterfaceParametrageOneWayServiceV1")]
	[Lanlavik.ServiceModel.StandardFaults]
	public interface IInterfaceParametrageOneWayServiceV1Dynamic_ForWCF {
		
		/// <summary>
		/// Since nothing comes back, the caller-supplied oneWayProcessId is the only identifier the
		/// caller shares with the run.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
		void TraiterImportJournal(int domaineId, System.Guid oneWayProcessId, ImportJournalParamOneWayV1 importJournalParamV1);
		
		[System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
		void SupprimerEcrituresSuivantImport(int domaineId, System.Guid oneWayProcessId, SuppressionEcrituresParamOneWayV1 ecritureSuppressionParam);
	}
}

namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables {
	/// <summary>
	/// Loading and checking operations for configurable interfaces; all return
	/// SimpleBusinessResultV2, either with a typed payload or, for the deletion check, the
	/// non-generic form.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IInterfaceParametrageServiceV1")]
	[Lanlavik.ServiceModel.StandardFaults]
	public interface IInterfaceParametrageServiceV1Dynamic_ForWCF {
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.SimpleBusinessResultV2<ParamChargerParametrageDossierIpaV1> ChargerParametrageDossierIpa(ParamChargerParametrageDossierIpaV1 paramChargerParametrageDossierIpa);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<EtatControleCompteV1>> ControleListeCompte(ParamDonnerEtatControleCompteV1 paramControle);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<InterfaceParametrageV1>> ChargerListeInterfaceEnFonctionPerimetreDomaine(int domaineId);
		
		/// <summary>
		/// The ids are declared as IEnumerable, so the service receives whatever collection the
		/// serializer builds from the message, not the caller's own instance.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<InterfaceParametrageV1>> ChargerListeInterfaceParListeId(System.Collections.Generic.IEnumerable<IdentifiantInterfaceParametrageV1> listeInterfaceParamId);
		
		/// <summary>
		/// The id type carries a content level, so one call can ask for more or less detail of the
		/// interface.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.SimpleBusinessResultV2<InterfaceParametrageV1> ChargerInterfaceParId(IdentifiantInterfaceParametrageAvecNiveauContenuV1 interfaceParamId);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.SimpleBusinessResultV2 VerifierSuppressionEstPossibleDansImport(SuppressionEcrituresParamV1 ecritureSuppressionParam);
	}
}

namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables {
	/// <summary>
	/// File operations return their Retour types directly, with no SimpleBusinessResultV2 wrapper,
	/// so callers read success or failure from those types.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IInterfaceParametrageStreamingServiceV1")]
	[Lanlavik.ServiceModel.StandardFaults]
	public interface IInterfaceParametrageStreamingServiceV1Dynamic_ForWCF {
		
		[System.ServiceModel.OperationContractAttribute()]
		RetourChargerFichierV1 ChargerFichierAide(ParamChargerFichierV1 paramChargerFichierAide);
		
		[System.ServiceModel.OperationContractAttribute()]
		RetourChargerFichierV1 ChargerFichierPreTraitement(ParamChargerFichierV1 paramChargerFichierPreTraitement);
		
		/// <summary>
		/// Importing an ECR file takes its own parameter type and returns RetourImportFichierECRV1
		/// instead of the import result types used by the long-treatment contract.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		RetourImportFichierECRV1 ImporterFichierECR(ImportFichierECRParamV1 importFichierECRParam);
	}
}
