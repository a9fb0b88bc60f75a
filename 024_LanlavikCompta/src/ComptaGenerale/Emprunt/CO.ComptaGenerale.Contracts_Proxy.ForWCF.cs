/*
 * Declares WCF service contracts, one interface per remote service, grouped into the namespaces of
 * the areas they serve: loan visas, address book, dossiers, company selection, initialisation
 * mails, third parties, fixed-asset preferences and transfers, migrations and periods. Each
 * interface carries StandardFaultsAttribute and a ServiceContract Name equal to its own name
 * without the "Dynamic_ForWCF" suffix, so the contract name on the wire stays the same whatever
 * the local interface is called. Most operations report their outcome through a
 * Lanlavik.Data.BusinessResult, either as the return value (wrapping any payload as
 * BusinessResult<T>) or as an out parameter next to a returned entity. The streaming contracts
 * exchange StreamResponse or stream parameter types instead. Every operation is request-reply
 * except CloturerExercice, which is one-way.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
	/// <summary>
	/// Interface WCF dynamique pour CO.ComptaGenerale.Contracts.Emprunt.IVisaEmpruntService
	/// </summary>
	[ServiceContractAttribute(Name="IVisaEmpruntService")]
	[StandardFaultsAttribute]
	public interface IVisaEmpruntServiceDynamic_ForWCF 
	{
		// Méthodes
		[OperationContractAttribute]
		Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite ChargerVisaEmprunt(System.Guid idEntite, System.DateTime dateReference, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult);

		/// <summary>
		/// Same inputs as ChargerVisaEmprunt minus dateReference. The visa comes back as the return
		/// value and the outcome through the out BusinessResult, both carried in the one reply
		/// message, so the caller must read both after the call.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite ChargerDernierVisaEmprunt(System.Guid idEntite, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult);

		/// <summary>
		/// Saves a whole list of Emprunt against a single working VisaEntite in one request. Unlike
		/// the Charger operations above, the outcome and the saved data come back together as one
		/// BusinessResult&lt;EnregistrementListeVisaEntite&gt; rather than through an out
		/// parameter.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Common.Visa.EnregistrementListeVisaEntite> EnregistrerListeVisaEmprunt(List<Emprunt> listEmprunt, Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visaTravail);

		/// <summary>
		/// The IEnumerable&lt;InfoClotureEmprunt&gt; argument is enumerated when the request is
		/// serialized, so a lazy query passed here runs at send time, on the caller's side. The
		/// loans, their closing infos and the module visa all travel in the same message.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Common.Visa.EnregistrementVisaModule> EnregistrerVisaModuleEmprunt(List<Emprunt> listEmprunt, IEnumerable<InfoClotureEmprunt> listInfoClotureEmprunt, Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule);

		/// <summary>
		/// Here businessResult is an out parameter, so what the service writes into it comes back
		/// to the caller.
		/// </summary>
		[OperationContractAttribute]
		void EnregistrerVisaModuleSeulEmprunt(Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visa, out Lanlavik.Data.BusinessResult businessResult);

		/// <summary>
		/// Module-level counterpart of ChargerVisaEmprunt: it takes a reference date and a dossier
		/// but no entity id, and returns a VisaModule plus the out BusinessResult.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule ChargerVisaModuleEmprunt(System.DateTime dateReference, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult);

		/// <summary>
		/// Single-loan variant of EnregistrerListeVisaEmprunt: one Emprunt instead of a list, with
		/// the payload typed EnregistrementVisaEntite instead of EnregistrementListeVisaEntite.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Common.Visa.EnregistrementVisaEntite> EnregistrerVisaEmprunt(Emprunt emprunt, Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visaTravail);

		/// <summary>
		/// Takes only the dossier id, with no reference date, unlike ChargerVisaModuleEmprunt. It
		/// follows the same return-value-plus-out-BusinessResult shape.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule ChargerDernierVisaModule(System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult);

		/// <summary>
		/// The only input is the dossier id, and the reply holds nothing but a plain
		/// BusinessResult. The caller gets no list of what was affected.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult AnnulerTousLesVisaModuleEmprunt(System.Guid dossierId);

		/// <summary>
		/// Shaped like EnregistrerVisaModuleSeulEmprunt: void with an out BusinessResult. It is not
		/// marked one-way, so the caller still waits for the reply that carries the out value.
		/// </summary>
		[OperationContractAttribute]
		void EnregistrerCommentaireVisaModuleEmprunt(Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule, out Lanlavik.Data.BusinessResult businessResult);

	}
}

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.CarnetAdresses
{
	/// <summary>
	/// Interface WCF dynamique pour CO.ComptaGenerale.Contracts.GestionEntreprises.CarnetAdresses.ICOCarnetAdressesService
	/// </summary>
	[ServiceContractAttribute(Name="ICOCarnetAdressesService")]
	[StandardFaultsAttribute]
	public interface ICOCarnetAdressesServiceDynamic_ForWCF 
	{
		// Méthodes
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<List<Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses>> LireListeCarnetAdresses(Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteresListeCarnetAdresses);

		/// <summary>
		/// Uses the same CriteresListeCarnetAdresses type as LireListeCarnetAdresses and
		/// LireListeCarnetAdressesParBloc, so one criteria object can be sent to all three. This
		/// one answers with a single int inside the BusinessResult.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<int> LireNombresAppelsServices(Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteresListeCarnetAdresses);

		/// <summary>
		/// The request carries the criteria and the Guid idAPartirDe. The reply carries the list in
		/// the BusinessResult and a second Guid in idSuivant. As an out parameter, idSuivant is
		/// serialized only in the response; nothing the caller puts in it beforehand is sent.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<List<Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses>> LireListeCarnetAdressesParBloc(Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteresListeCarnetAdresses, Guid idAPartirDe, out Guid idSuivant);

	}
}

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
	/// <summary>
	/// Interface WCF dynamique pour CO.ComptaGenerale.Contracts.GestionEntreprises.GestionDossiers.IParticipationService
	/// </summary>
	[ServiceContractAttribute(Name="IParticipationService")]
	[StandardFaultsAttribute]
	public interface IParticipationServiceDynamic_ForWCF 
	{
		// Méthodes
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult EnregistrerParticipations(Guid dossierId, Nullable<Guid> exerciceId, Guid entrepriseId, List<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Participation> listeParticipationAjouteModifie, List<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Participation> listeParticipationsSupprimes);

	}
	/// <summary>
	/// Interface WCF dynamique pour CO.ComptaGenerale.Contracts.GestionEntreprises.GestionDossiers.ITraitementESDossierService
	/// </summary>
	[ServiceContractAttribute(Name="ITraitementESDossierService")]
	[StandardFaultsAttribute]
	public interface ITraitementESDossierServiceDynamic_ForWCF 
	{
		// Méthodes
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult ExecuterAvantEntreeDossier(ContexteTraitementESDossier contexte);

		/// <summary>
		/// Takes the same ContexteTraitementESDossier type as ExecuterAvantEntreeDossier. Each of
		/// the three Executer operations is a separate request-reply, and the contract itself does
		/// not enforce any order between them.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult ExecuterApresEntreeDossier(ContexteTraitementESDossier contexte);

		/// <summary>
		/// Same parameter and result shape as the two Executer operations above. A caller that
		/// needs them to run in sequence has to make the calls in that order itself.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult ExecuterFermetureDossier(ContexteTraitementESDossier contexte);

	}
}

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
	/// <summary>
	/// Interface WCF dynamique pour CO.ComptaGenerale.Contracts.GestionEntreprises.GestionDossiers.ChoixEntreprise.IChoixEntrepriseService
	/// </summary>
	[ServiceContractAttribute(Name="IChoixEntrepriseService")]
	[StandardFaultsAttribute]
	public interface IChoixEntrepriseServiceDynamic_ForWCF 
	{
		// Méthodes
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<EntiteChoixEntreprise> ChargerEntiteChoixEntreprise(Guid id);

		/// <summary>
		/// Filter-based list counterpart of ChargerEntiteChoixEntreprise: one ChoixEntrepriseFiltre
		/// in, and a List&lt;EntiteChoixEntreprise&gt; wrapped in the BusinessResult out.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<List<EntiteChoixEntreprise>> ChargerListeEntiteChoixEntreprise(ChoixEntrepriseFiltre choixEntrepriseFiltre);

		/// <summary>
		/// The Guid key and the string motDePasseCrypte go into the request exactly as the caller
		/// passes them. The contract adds no transformation of its own.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<EntiteChoixEntreprise> ObtientEntiteChoixEntrepriseMotDePasse(Guid key, string motDePasseCrypte);

		/// <summary>
		/// Accepts any IEnumerable&lt;Guid&gt; of company ids and answers for the whole set in one
		/// round trip. The sequence is enumerated during serialization, so it must still be valid
		/// when the call is made.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<List<InformationsComplementairesDossier>> ObtenirInformationsComplementairesDossier(IEnumerable<Guid> listeEntrepriseId);

		/// <summary>
		/// Takes no arguments. The result depends only on the service side and is returned as a
		/// List&lt;Guid&gt; inside the BusinessResult.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<List<Guid>> ChargerListeEntreprisesLieesAuCollaboratif();

		/// <summary>
		/// Sends a list of EntiteChoixEntreprise and gets a list of the same type back.
		/// Serialization creates new objects on the caller's side, so the instances that were
		/// passed in are not updated; the caller must use the returned list to see what the service
		/// filled in.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<List<EntiteChoixEntreprise>> ChargerPrefModuleImmoWebPourListeEntiteChoixEntreprise(List<EntiteChoixEntreprise> entiteChoixEntreprises);
	}
}

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise
{
	/// <summary>
	/// Interface WCF dynamique pour CO.ComptaGenerale.Contracts.GestionEntreprises.GestionDossiers.FicheEntreprise.IFicheEntrepriseService
	/// </summary>
	[ServiceContractAttribute(Name="IFicheEntrepriseService")]
	[StandardFaultsAttribute]
	public interface IFicheEntrepriseServiceDynamic_ForWCF 
	{
		// Méthodes
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise> ChargerEntrepriseParCodeDossier(string codeDossier);

		/// <summary>
		/// Loads a company by three ids: company, dossier and exercise.
		/// ChargerEntrepriseParCodeDossier above finds it by a dossier code string instead.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise> ChargerEntreprise(Guid entrepriseId, Guid idDossier, Guid idExercice);

		/// <summary>
		/// Sends the company together with its changes as separate lists per kind: associates and
		/// participations each have added, modified and deleted lists, while establishments have
		/// only modified and deleted lists. Everything travels in one request, scoped by idDossier
		/// and idExercice.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult EnregistrerEntreprise(Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise entreprise, List<Lanlavik.Compta.Common.Entreprises.Associe> listeAssocieAjoute, List<Lanlavik.Compta.Common.Entreprises.Associe> listeAssocieModifie, List<Lanlavik.Compta.Common.Entreprises.Associe> listeAssocieSupprime, List<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Participation> listeParticipationAjoute, List<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Participation> listeParticipationModifie, List<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Participation> listeParticipationSupprime, List<Lanlavik.CFGIP.General.Tiers.Etablissement> listeEtablissementModifie, List<Lanlavik.CFGIP.General.Tiers.Etablissement> listeEtablissementSupprime, Guid idDossier, Guid idExercice);
	}
}

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
	/// <summary>
	/// Interface WCF dynamique pour CO.ComptaGenerale.Contracts.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.IEnvoyeurMailFacturationInitialisationDossierService
	/// </summary>
	[ServiceContractAttribute(Name="IEnvoyeurMailFacturationInitialisationDossierService")]
	[StandardFaultsAttribute]
	public interface IEnvoyeurMailFacturationInitialisationDossierServiceDynamic_ForWCF 
	{
		// Méthodes
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult EnvoyerMail(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.ParamContenuMailInitialisationDossier paramContenu, IEnumerable<string> listeDestinataire);
	}
	/// <summary>
	/// Interface WCF dynamique pour CO.ComptaGenerale.Contracts.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.IEnvoyeurMailPublicationTortaLiaService
	/// </summary>
	[ServiceContractAttribute(Name="IEnvoyeurMailPublicationTortaLiaService")]
	[StandardFaultsAttribute]
	public interface IEnvoyeurMailPublicationTortaLiaServiceDynamic_ForWCF 
	{
		// Méthodes
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult EnvoyerMail(ResultatPublicationTortaliaLive resultatPublicationTortaliaLive, IEnumerable<string> listeDestinataire);
	}
	/// <summary>
	/// Interface WCF dynamique pour CO.ComptaGenerale.Contracts.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.IParametrageMailInitialisationDossierService
	/// </summary>
	[ServiceContractAttribute(Name="IParametrageMailInitialisationDossierService")]
	[StandardFaultsAttribute]
	public interface IParametrageMailInitialisationDossierServiceDynamic_ForWCF 
	{
		// Méthodes
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Internet.ParametrageNotificationEnvoiMail> ObtenirParametrage();
	}
}

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.InitialisationDossiers
{
	/// <summary>
	/// Interface WCF dynamique pour CO.ComptaGenerale.Contracts.GestionEntreprises.InitialisationDossiers.IInitialisationDossierService
	/// </summary>
	[ServiceContractAttribute(Name="IInitialisationDossierService")]
	[StandardFaultsAttribute]
	public interface IInitialisationDossierServiceDynamic_ForWCF 
	{
		// Méthodes
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult InitialiserDossierAMinima(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.ParametreInitialisationDossierAMinima parametre);

		/// <summary>
		/// Returns a Guid inside BusinessResult&lt;Guid&gt;, unlike InitialiserDossierAMinima
		/// above, which returns only a plain BusinessResult. The codeColla string and the
		/// initSocieteGCGI flag go alongside the parameter object.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<Guid> InitialiserDossier(string codeColla, Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers.ParamInitialisationDossier paramInitDossier, bool initSocieteGCGI);

		/// <summary>
		/// Takes a TreatmentReport from Lanlavik.Progiciel.Data.Treatment, imported at the top, and
		/// returns only a plain BusinessResult.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult EnregistrerRapportTraitement(TreatmentReport rapportTraitement);
	}
}

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
	/// <summary>
	/// Interface WCF dynamique pour CO.ComptaGenerale.Contracts.GestionEntreprises.TiersPartenaires.ITiersService
	/// </summary>
	[ServiceContractAttribute(Name="ITiersService")]
	[StandardFaultsAttribute]
	public interface ITiersServiceDynamic_ForWCF 
	{
		// Méthodes
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<List<string>> LireListeNumeroCompteTiers(Guid tiersId, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers roleTiers);

		/// <summary>
		/// Batched form of LireListeNumeroCompteTiers. The key of each dictionary entry is a tiers
		/// id and its value is the role to read, so a single request can name a tiers at most once
		/// and with only one role. The result maps each Guid to its list of account number strings.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<Dictionary<Guid, List<string>>> LireListeNumeroCompteParTiers(Dictionary<Guid, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers> listeTiers);

		/// <summary>
		/// Same inputs as LireListeNumeroCompteTiers (tiers id and role), but it returns the full
		/// ConteneurSaisieTiers instead of account numbers.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers> LireTiersFiltreCompta(Guid tiersId, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers roleTiers);

		/// <summary>
		/// Looks up edition info for many account numbers of one dossier in a single call. The
		/// result is a List&lt;InfoTiersEdition&gt; rather than a dictionary, so it carries no
		/// built-in key from number to info.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<List<InfoTiersEdition>> LireInfoTiersEditionPourListeCompte(Guid dossierId, List<string> listeNumeroCompte);

		/// <summary>
		/// Deletion takes the dossier, the tiers, the role and an explicit list of account numbers.
		/// SupprimerListeTiers below takes no account number list.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult SupprimerTiers(Guid dossierId, Guid tiersId, List<string> listeNrCpte, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers roleTiers);

		/// <summary>
		/// Returns a bool in the BusinessResult for the combination of role, perimeter id and code
		/// string.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<bool> VerifierCodeRoleTiersExiste(Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers roleTiers, Guid perimetreId, string codeRoleTiers);

		/// <summary>
		/// The three dictionaries go in one request: tiers id to role, tiers id to its contacts,
		/// and a Guid-to-Guid map. Because they are dictionaries, each key can appear once. The two
		/// flags travel as plain bools alongside entrepriseId.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<List<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers>> ChargerTiers(Guid entrepriseId, Dictionary<Guid, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers> dicoIdTiersRole, Dictionary<Guid, List<Lanlavik.CFGIP.General.Tiers.ContactTiers>> dicoIdTiersListeContact, Dictionary<Guid, Guid> dicoCorresIdContact, bool uniquementTiersDuPerimetreDossier, bool estChargementListeTiersComplete);

		/// <summary>
		/// Looks up one tiers by a dossier and one account number string, and returns the same
		/// ConteneurSaisieTiers type as LireTiersFiltreCompta.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers> LireTiersParNumeroCompte(Guid dossierId, string numeroCompte);

		/// <summary>
		/// Answers a yes/no question about one tiers in one role within a dossier, returned as
		/// BusinessResult&lt;bool&gt;.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<bool> PossedeCpteMouvementeSurExoOuvert(Guid dossierId, Guid tiersId, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers roleTiers);

		/// <summary>
		/// Batched deletion keyed by tiers id with one role per tiers, like
		/// LireListeNumeroCompteParTiers. Unlike SupprimerTiers, no account numbers are passed.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult SupprimerListeTiers(Guid dossierId, Dictionary<Guid, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers> listeTiers);

		/// <summary>
		/// Saves one ConteneurSaisieTiers. The streaming contract below has a list form,
		/// EnregistrerListeTiersAvecRattachement, that takes a ConteneurSaisieTiersStreaming
		/// instead.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult EnregistrerTiersAvecRattachement(Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers conteneurSaisieTiers);

		/// <summary>
		/// Carries the tiers to copy, the target perimeter, the contact maps, the roles and
		/// contacts to save, an int account number size and three flags, all in one request, and
		/// returns only a plain BusinessResult.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult DupliquerEtEnregisterListeTiers(List<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers> listeTiers, Guid dossierCiblePerimetreId, bool estDossierEtalon, int tailleNumeroCompte, Dictionary<Guid, List<Lanlavik.CFGIP.General.Tiers.ContactTiers>> dicoIdTiersListeContact, Dictionary<Guid, Guid> dicoCorresIdContact, List<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers> listeRoleAEnregistrer, List<Lanlavik.CFGIP.General.Tiers.ContactTiers> listeContactAEnregistrer, bool doitRetaillerCompte, bool doitSupprimerRUM);
	}
	/// <summary>
	/// Interface WCF dynamique pour CO.ComptaGenerale.Contracts.GestionEntreprises.TiersPartenaires.ITiersServiceStreaming
	/// </summary>
	[ServiceContractAttribute(Name="ITiersServiceStreaming")]
	[StandardFaultsAttribute]
	public interface ITiersServiceStreamingDynamic_ForWCF 
	{
		// Méthodes
		[OperationContractAttribute]
		StreamResponse ChargerListeTiersPartenaire(FiltreTiersPartenaireStreaming parametre);

		/// <summary>
		/// In this streaming contract only ChargerListeTiersPartenaire answers with a
		/// StreamResponse. This save operation returns an ordinary BusinessResult.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult EnregistrerListeTiersAvecRattachement(ConteneurSaisieTiersStreaming conteneurSaisieTiersStreaming);
	}
}

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.Preferences
{
	/// <summary>
	/// Interface WCF dynamique pour CO.ComptaGenerale.Contracts.Immobilisations.Preferences.IPrefImmobilisationsService
	/// </summary>
	[ServiceContractAttribute(Name="IPrefImmobilisationsService")]
	[StandardFaultsAttribute]
	public interface IPrefImmobilisationsServiceDynamic_ForWCF 
	{
		// Méthodes
		[OperationContractAttribute(Name="ChargerAggregatPreferenceValeurContexte")]
		Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Preferences.CO_PrefImmobilisations>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept);

		/// <summary>
		/// WCF rejects two operations with the same name in one contract, so each C# overload here
		/// is given its own Name. This overload, with idMasque, is exposed as
		/// "ChargerAggregatPreferenceValeurContexteMasque". Renaming it changes the wire contract
		/// that both sides must share.
		/// </summary>
		[OperationContractAttribute(Name="ChargerAggregatPreferenceValeurContexteMasque")]
		Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Preferences.CO_PrefImmobilisations>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept, Nullable<int> idMasque);

		/// <summary>
		/// The four ChargerSynthesePreferenceValeur overloads are told apart on the wire by their
		/// Name. The suffix "Contexte" marks the ContextePreference parameter and "Masque" marks
		/// the nullable idMasque. This one has neither.
		/// </summary>
		[OperationContractAttribute(Name="ChargerSynthesePreferenceValeur")]
		Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Preferences.CO_PrefImmobilisations> ChargerSynthesePreferenceValeur(Guid idConcept);

		/// <summary>
		/// Adds only the nullable idMasque to the plain overload, hence the "Masque" suffix. A null
		/// value is serialized as null.
		/// </summary>
		[OperationContractAttribute(Name="ChargerSynthesePreferenceValeurMasque")]
		Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Preferences.CO_PrefImmobilisations> ChargerSynthesePreferenceValeur(Guid idConcept, Nullable<int> idMasque);

		/// <summary>
		/// Adds the ContextePreference but no mask, hence the "Contexte" suffix.
		/// </summary>
		[OperationContractAttribute(Name="ChargerSynthesePreferenceValeurContexte")]
		Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Preferences.CO_PrefImmobilisations> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept);

		/// <summary>
		/// The overload with both context and mask. Its Name carries both suffixes so that it
		/// cannot clash with the three others.
		/// </summary>
		[OperationContractAttribute(Name="ChargerSynthesePreferenceValeurContexteMasque")]
		Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Preferences.CO_PrefImmobilisations> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept, Nullable<int> idMasque);

		/// <summary>
		/// Has no explicit Name, so the operation name defaults to the method name,
		/// "EnregistrerPreferenceValeur". That only works because the overload below is renamed to
		/// "EnregistrerPreferenceValeurMasque".
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Preferences.CO_PrefImmobilisations entite);

		/// <summary>
		/// The mask-taking overload, renamed so that it does not collide with the default-named
		/// EnregistrerPreferenceValeur above.
		/// </summary>
		[OperationContractAttribute(Name="EnregistrerPreferenceValeurMasque")]
		Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept, Nullable<int> idMasque, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Preferences.CO_PrefImmobilisations entite);

		/// <summary>
		/// Loads by category id alone, with no context or mask. The list elements are
		/// PreferenceCompta closed over TypeParametrageImmobilisations.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Enumerations.TypeParametrageImmobilisations>>> ChargerListePreferenceCompta(Guid idCategorie);

	}
}

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.TransfertEcrituresImmobilisations
{
	/// <summary>
	/// Interface WCF dynamique pour CO.ComptaGenerale.Contracts.Immobilisations.TransfertEcrituresImmobilisations.ITransfertEcrituresImmobilisationsService
	/// </summary>
	[ServiceContractAttribute(Name="ITransfertEcrituresImmobilisationsService")]
	[StandardFaultsAttribute]
	public interface ITransfertEcrituresImmobilisationsServiceDynamic_ForWCF 
	{
		// Méthodes
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<Guid> Transferer(Guid idDossier, Guid idExercice, int codeExercice, string codeJournal, string token, Guid accountingPeriodId, Guid accountingFileId, string codeColla, string codeDossier);
	}
}

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.TransfertLiasse
{
	/// <summary>
	/// Interface WCF dynamique pour CO.ComptaGenerale.Contracts.Immobilisations.TransfertLiasse.ITransfertLiasseImmobilisationService
	/// </summary>
	[ServiceContractAttribute(Name="ITransfertLiasseImmobilisationService")]
	[StandardFaultsAttribute]
	public interface ITransfertLiasseImmobilisationServiceDynamic_ForWCF 
	{
		// Méthodes
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult Transferer(List<Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations.ImmobilisationDonneesEtatsFinanciers> listeDonneesImmo, Guid clientId);

	}
}

namespace Lanlavik.Compta.ComptaGenerale.Migrations
{
	/// <summary>
	/// Interface WCF dynamique pour CO.ComptaGenerale.Contracts.Migrations.IMigrationDonneesService
	/// </summary>
	[ServiceContractAttribute(Name="IMigrationDonneesService")]
	[StandardFaultsAttribute]
	public interface IMigrationDonneesServiceDynamic_ForWCF 
	{
		// Méthodes
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<VersionsDossier> MigrerDonneesDossier(int domaineId, Guid dossierId, Version versionMajeureAttendue, VersionsDossier versionsDossier);

		/// <summary>
		/// Works per domain only, with no dossier. It takes the current data Version and returns a
		/// Version. MigrerDonneesDossier above also takes a dossier, an expected major version and
		/// a VersionsDossier, and returns a VersionsDossier.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<Version> MigrerDonneesHorsDossier(int domaineId, Version versionDonneesActuelle);
	}
}

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
	/// <summary>
	/// Interface WCF dynamique pour CO.ComptaGenerale.Contracts.Migrations.GEF.IMigrationDocumentService
	/// </summary>
	[ServiceContractAttribute(Name="IMigrationDocumentService")]
	[StandardFaultsAttribute]
	public interface IMigrationDocumentServiceDynamic_ForWCF 
	{
		// Méthodes
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Migrations.GEF.EcritureMigrationGEF> ChargerEcritureMigration(Guid dossierId, Guid ecritureId);

		/// <summary>
		/// Passes the storage mode as an EnumModeStockageFichier value together with a string
		/// referenceId for one document of one dossier. Only a plain BusinessResult comes back.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult MettreAJourDocumentMigre(Guid dossierId, Guid documentId, string referenceId, EnumModeStockageFichier modeStockageFichier);

	}
	/// <summary>
	/// Interface WCF dynamique pour CO.ComptaGenerale.Contracts.Migrations.GEF.IMigrationGEFService
	/// </summary>
	[ServiceContractAttribute(Name="IMigrationGEFService")]
	[StandardFaultsAttribute]
	public interface IMigrationGEFServiceDynamic_ForWCF 
	{
		// Méthodes
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<Nullable<Guid>> LancerMigrationDossier(Guid dossierId, GEF.TypeDocumentMigrationGEF typeDocument);

		/// <summary>
		/// GEF.TypeDocumentMigrationGEF resolves relative to the enclosing Migrations namespace.
		/// This list variant takes no dossier id but a nullable timeout. Its result is a nullable
		/// Guid, so a successful BusinessResult may still hold no Guid.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<Nullable<Guid>> LancerMigrationListeDossier(GEF.TypeDocumentMigrationGEF typeDocument, Nullable<int> timeout);

	}
}

namespace Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations
{
	/// <summary>
	/// Interface WCF dynamique pour CO.ComptaGenerale.Contracts.Migrations.Immobilisations.IMigrationImmobilisationStreamingService
	/// </summary>
	[ServiceContractAttribute(Name="IMigrationImmobilisationStreamingService")]
	[StandardFaultsAttribute]
	public interface IMigrationImmobilisationStreamingServiceDynamic_ForWCF 
	{
		// Méthodes
		[OperationContractAttribute]
		ResponseBase Migrer(StreamParameters streamParameters);

		/// <summary>
		/// Compta.ComptaGenerale.Migrations.GEF is written relative to the outer Lanlavik
		/// namespace, so the parameter type comes from the GEF namespace even though this contract
		/// lives under Immobilisations. The reply is a StreamResponse, while Migrer returns a
		/// ResponseBase.
		/// </summary>
		[OperationContractAttribute]
		StreamResponse ChargerListeDocumentsMigres(Compta.ComptaGenerale.Migrations.GEF.ParametresChargementListeDocumentsMigres parametres);

	}
}

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
	/// <summary>
	/// Interface WCF dynamique pour CO.ComptaGenerale.Contracts.Migrations.PFD.IMigrationDocumentStreamingService
	/// </summary>
	[ServiceContractAttribute(Name="IMigrationDocumentStreamingService")]
	[StandardFaultsAttribute]
	public interface IMigrationDocumentStreamingServiceDynamic_ForWCF 
	{
		// Méthodes
		[OperationContractAttribute]
		DocumentARecupererStreaming ChargerListeDocumentEnLigne(ChargerListeDocumentEnLigneStreamParameter parametre);
	}
}

namespace Lanlavik.Compta.ComptaGenerale.Periodes
{
	/// <summary>
	/// Interface WCF dynamique pour CO.ComptaGenerale.Contracts.Periodes.IPeriodeService
	/// </summary>
	[ServiceContractAttribute(Name="IPeriodeService")]
	[StandardFaultsAttribute]
	public interface IPeriodeServiceDynamic_ForWCF 
	{
		// Méthodes
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<bool> ExisteVisaIsareviseDepuisDate(Guid dossierId, DateTime datePeriode);

		/// <summary>
		/// Id-based twin of ExisteVisaIsareviseDepuisDate: the period is named by its Guid instead
		/// of a DateTime, and the answer is the same BusinessResult&lt;bool&gt;.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<bool> ExisteVisaIsareviseDepuisId(Guid dossierId, Guid periodeId);

		/// <summary>
		/// Id-based check of a situation. EstSituationCloseDepuisDate below names the period by an
		/// end date instead.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<bool> EstSituationCloseDepuisId(Guid dossierId, Guid periodeId);

		/// <summary>
		/// The date parameter here is named dateFinPeriode, whereas ExisteVisaIsareviseDepuisDate
		/// takes a datePeriode. Callers should pass the date that each name states.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<bool> EstSituationCloseDepuisDate(Guid dossierId, DateTime dateFinPeriode);

		/// <summary>
		/// Takes an explicit start and end date instead of a period id, and returns only whether a
		/// match exists.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<bool> ExistePeriode(Guid dossierId, DateTime startDate, DateTime endDate);

		/// <summary>
		/// Loads one Periode of a dossier by its id. ChargerPeriodePourExercice below looks it up
		/// by exercise id instead.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<Periode> ChargerPeriodeParId(Guid dossierId, Guid periodeId);

		/// <summary>
		/// Same return type as ChargerPeriodeParId, but the key is an exercise id.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<Periode> ChargerPeriodePourExercice(Guid dossierId, Guid exerciceId);

		/// <summary>
		/// The NiveauContenuPeriode enum value is passed with the dossier id to choose what each
		/// returned Periode contains.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<List<Periode>> ChargerListePeriodeDossier(Guid dossierId, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.NiveauContenuPeriode niveauContenuPeriode);

		/// <summary>
		/// Saves only a comment, addressed by dossier and period ids. The next operation sends a
		/// visa and a comment together.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult EnregistrerCommentairePeriode(Guid dossierId, Guid periodId, string commentaire);

		/// <summary>
		/// The visa object and the comment travel in a single request, instead of separate calls to
		/// save each.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult EnregistrerVisaEtCommentairePeriode(PerioVisa visa, string commentaire);

		/// <summary>
		/// Saves a whole Periode object and returns a plain BusinessResult.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult EnregistrerPeriode(Periode periode);

		/// <summary>
		/// Same Periode argument as EnregistrerPeriode plus a recalcul flag, which is sent as a
		/// plain bool.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult EnregistrerSituation(Periode periode, bool recalcul);

		/// <summary>
		/// Unlike the other save and delete operations of this contract, it returns
		/// BusinessResult&lt;bool&gt;, so the caller gets a bool payload besides the outcome.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<bool> SupprimerPeriodeSituation(Guid dossierId, Guid periodeId, Guid exerciceId);

		/// <summary>
		/// The check is scoped by dossier, exercise and an end date dtFin, and its answer is a
		/// bool.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<bool> ControlerEcritureANouveauxNMoins1(Guid dossierId, Guid exerciceId, DateTime dtFin);

		/// <summary>
		/// Returns one Periode for a dossier and exercise, and uses the same Periode type as
		/// ChargerPeriodeParId.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<Periode> ChargerSituationHarmonisation(Guid dossierId, Guid exerciceId);

		/// <summary>
		/// The only Periodes operation that takes an int domaineId. It returns ids only, as a
		/// List&lt;Guid&gt;, not Periode objects.
		/// </summary>
		[OperationContractAttribute]
		Lanlavik.Data.BusinessResult<List<Guid>> ChargerListeSituationsBalAna(int domaineId, Guid dossierId);

	}
}

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
	/// <summary>
	/// Interface WCF dynamique pour CO.ComptaGenerale.Contracts.Periodes.Exercices.IClotureOneWayService
	/// </summary>
	[ServiceContractAttribute(Name="IClotureOneWayService")]
	[StandardFaultsAttribute]
	public interface IClotureOneWayServiceDynamic_ForWCF 
	{
		// Méthodes
		[OperationContractAttribute(IsOneWay=true)]
		void CloturerExercice(Guid dossierId, Guid exerciceId, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture etapesAFaire, ClotureParam paramCloture);

	}
}
