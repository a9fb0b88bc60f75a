namespace Lanlavik.CFGIP.General.CTI
{
	/// <summary> 
	/// Cette classe parente est créé automatiquement, afin de pouvoir dériver de différentes manières les contrats du projet original (svc.cs). 
	/// Le but est de pouvoir dynamiquement créer un proxy normal, ou un proxy derivant de ClientBase.
	/// Contrat "Communication Telephonique Intégré". 
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Name="ICTIService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface ICTIServiceDynamic_ForWCF {
		/// <summary>
		/// The contract name is fixed to "ICTIService" by the attribute, so this interface can be
		/// renamed without changing the contract seen on the wire. The operation name is not fixed,
		/// though: it comes from the method name, so renaming this method changes the SOAP action
		/// and the service will no longer match it.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.CTI.ParametrageCTI> LireParametresCti();
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistreParametresCti(Lanlavik.CFGIP.General.CTI.ParametrageCTI parametres);
		
	}
}

namespace Lanlavik.CFGIP.General.DashBoardMessages
{
	/// <summary> 
	/// Cette classe parente est créé automatiquement, afin de pouvoir dériver de différentes manières les contrats du projet original (svc.cs). 
	/// Le but est de pouvoir dynamiquement créer un proxy normal, ou un proxy derivant de ClientBase.
	/// Contrat "Gestion des messages pour l'Ecran Accueil". 
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Name="IGestionMessagesEcranAccueilService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IGestionMessagesEcranAccueilServiceDynamic_ForWCF {
		/// <summary>
		/// Each message id maps to its display context. The reply is also keyed by message id and
		/// maps each id to a bool. The dictionaries go through WCF's collection serialization, so a
		/// duplicate key cannot occur in the request. An empty dictionary is a valid call.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, bool>> AccepterMessages(Lanlavik.CFGIP.Common.Application application, System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Progiciel.Data.DashBoard.DisplayContext> messagesinformation);
		/// <summary>
		/// The parameter names are part of the serialized request body. Renaming application,
		/// messageId or displayContext breaks the call against a service that still uses the old
		/// names, even though the C# still compiles.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult MarquerMessageCommeLu(Lanlavik.CFGIP.Common.Application application, System.Guid messageId, Lanlavik.Progiciel.Data.DashBoard.DisplayContext displayContext);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult MarquerMessageCommeNonLu(Lanlavik.CFGIP.Common.Application application, System.Guid messageId, Lanlavik.Progiciel.Data.DashBoard.DisplayContext displayContext);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerMessage(Lanlavik.CFGIP.Common.Application application, System.Guid messageId, Lanlavik.Progiciel.Data.DashBoard.DisplayContext displayContext);
		/// <summary>
		/// Unlike the message operations around it, this takes no display context, but
		/// EstActionExecutee below does. The two operations do not share the same signature shape.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult MarquerActionCommeExecutee(Lanlavik.CFGIP.Common.Application application, int idAction);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> EstActionExecutee(Lanlavik.CFGIP.Common.Application application, int idAction, Lanlavik.Progiciel.Data.DashBoard.DisplayContext displayContext);
		
	}
}

namespace Lanlavik.CFGIP.General.Parametres.Droits
{
	/// <summary> 
	/// Cette classe parente est créé automatiquement, afin de pouvoir dériver de différentes manières les contrats du projet original (svc.cs). 
	/// Le but est de pouvoir dynamiquement créer un proxy normal, ou un proxy derivant de ClientBase.
	/// Contrat "Service de Paramétrage de la gestion des Droits Utilisateurs". 
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Name="IParametresDroitsService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IParametresDroitsServiceDynamic_ForWCF {
		/// <summary>
		/// The BusinessResult is an out parameter, so WCF sends it as an extra part of the reply
		/// message. Its position and name must match the service operation. Callers read it after
		/// the call returns, alongside the returned list.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Droits.Role> LireListeRoles(Lanlavik.CFGIP.Common.Application applicationsConcernees, out Lanlavik.Data.BusinessResult businessResult);
		/// <summary>
		/// The operation returns void but has an out parameter, so it stays request-reply. WCF does
		/// not allow an operation with out parameters to be one-way, so it cannot be made one-way
		/// while this parameter exists. Added, modified and deleted roles travel in one call.
		/// Deleted roles are sent as Guids only.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		void EnregistrerListeRoles(System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Droits.Role> rolesAjoutes, System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Droits.Role> rolesModifies, System.Collections.Generic.List<System.Guid> idRolesSupprimes, out Lanlavik.Data.BusinessResult businessResult);
		/// <summary>
		/// The outcome comes back only through br. There is no return value to test.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		void VerifierUtilisationRole(Lanlavik.CFGIP.General.Parametres.Droits.Role role, out Lanlavik.Data.BusinessResult br);
		/// <summary>
		/// The tree and the active-only tree take the same arguments and differ only in the
		/// operation name. Any change to the parameter list has to be made on both to keep them
		/// aligned.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite> LireArbreFonctionnalites(Lanlavik.CFGIP.Common.Application applicationsConcernees, Lanlavik.CFGIP.General.Parametres.Droits.CriteresEtendueFonctionnalite criteresEtendue, out Lanlavik.Data.BusinessResult businessResult);
		[global::System.ServiceModel.OperationContractAttribute()]
		System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite> LireArbreFonctionnalitesActives(Lanlavik.CFGIP.Common.Application applicationsConcernees, Lanlavik.CFGIP.General.Parametres.Droits.CriteresEtendueFonctionnalite criteresEtendue, out Lanlavik.Data.BusinessResult businessResult);
		/// <summary>
		/// idEntreprise is a nullable Guid, so a missing company is sent as null rather than as
		/// Guid.Empty. The login is a plain string and is not checked by the contract.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite> LireListeFonctionnalitesDroitsUtilisateur(Lanlavik.CFGIP.Common.Application applicationsConcernees, string loginUtilisateur, System.Nullable<System.Guid> idEntreprise, Lanlavik.CFGIP.General.Parametres.Droits.CriteresEtendueFonctionnalite criteresEtendue, out Lanlavik.Data.BusinessResult businessResult);
		/// <summary>
		/// Deletions are listed before additions here, which is the reverse of
		/// EnregistrerListeRoles. Positional callers must follow this order. The bool travels in
		/// the same message as the two lists.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		void EnregistrerListeDroits(System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Droits.Droit> droitsSupprimes, System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Droits.Droit> droitsAjoutes, Lanlavik.CFGIP.Common.Application applicationId, bool etatActivationGestionDroits, out Lanlavik.Data.BusinessResult businessResult);
		[global::System.ServiceModel.OperationContractAttribute()]
		System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Droits.Droit> LireListeDroits(Lanlavik.CFGIP.Common.Application applicationsConcernees, out Lanlavik.Data.BusinessResult businessResult);
		/// <summary>
		/// The result carries only role ids, not Role objects. The module and feature are
		/// identified by code strings.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		System.Collections.Generic.List<System.Guid> LireRolesLieAFonctionnalite(Lanlavik.CFGIP.Common.Application applicationsConcernee, string codeModuleApplicatif, string codeFonctionnalite, out Lanlavik.Data.BusinessResult br);
		[global::System.ServiceModel.OperationContractAttribute()]
		void CopierDroits(System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Droits.RecopieDroits> listeRecopieDroits, out Lanlavik.Data.BusinessResult br);
		/// <summary>
		/// This is a read that still returns its BusinessResult through an out parameter. The bool
		/// is only meaningful when br reports success.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		bool GestionDesDroitsActivee(Lanlavik.CFGIP.Common.Application applicationConcernee, out Lanlavik.Data.BusinessResult br);
		[global::System.ServiceModel.OperationContractAttribute()]
		bool DroitLieAUnUtilisateur(Lanlavik.CFGIP.General.Parametres.Droits.Droit droit, out Lanlavik.Data.BusinessResult br);
		[global::System.ServiceModel.OperationContractAttribute()]
		void MiseEnCoherenceDroits(Lanlavik.CFGIP.Common.Application applicationsConcernees, out Lanlavik.Data.BusinessResult br);
		/// <summary>
		/// This operation and LireListeTousModules return the same type from the same argument.
		/// Only the operation name tells them apart on the wire.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Droits.ModuleApplicatif>> LireListeModules(Lanlavik.CFGIP.Common.Application applicationsConcernees);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Droits.ModuleApplicatif>> LireListeTousModules(Lanlavik.CFGIP.Common.Application applicationsConcernees);
		[global::System.ServiceModel.OperationContractAttribute()]
		bool UtilisateurEstLieAuDroit(string loginUtilisateur, Lanlavik.CFGIP.General.Parametres.Droits.Droit droit, out Lanlavik.Data.BusinessResult br);
		[global::System.ServiceModel.OperationContractAttribute()]
		bool UtilisateurEstLieApplication(string codeUtilisateur, Lanlavik.CFGIP.Common.Application application, out Lanlavik.Data.BusinessResult br);
		/// <summary>
		/// This operation and ExisteUtilisateurAyantRoles both take a list of role ids. This one
		/// returns the bool directly with the result in an out parameter, while the other wraps the
		/// bool in BusinessResult&lt;bool&gt;. They are not interchangeable for callers.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		bool ExisteUtilisateurAutreIndivAyantRoles(System.Collections.Generic.List<System.Guid> listeRoleId, out Lanlavik.Data.BusinessResult businessResult);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> ExisteUtilisateurAyantRoles(System.Collections.Generic.List<System.Guid> listeRoleId);
		
	}
}

namespace Lanlavik.CFGIP.General.Parametres.Ged
{
	/// <summary> 
	/// Cette classe parente est créé automatiquement, afin de pouvoir dériver de différentes manières les contrats du projet original (svc.cs). 
	/// Le but est de pouvoir dynamiquement créer un proxy normal, ou un proxy derivant de ClientBase.
	/// Contrat "Paramétrage de la GED". 
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Name="IParametresGedService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IParametresGedServiceDynamic_ForWCF {
		/// <summary>
		/// There are no inputs. The settings are read whole and saved whole by
		/// EnregistreParametrageGed.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.CFGIP.General.Parametres.Ged.ParametrageGed LireParametrageGed(out Lanlavik.Data.BusinessResult businessResult);
		[global::System.ServiceModel.OperationContractAttribute()]
		void EnregistreParametrageGed(Lanlavik.CFGIP.General.Parametres.Ged.ParametrageGed parametrageGed, out Lanlavik.Data.BusinessResult businessResult);
		
	}
}

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
	/// <summary> 
	/// Cette classe parente est créé automatiquement, afin de pouvoir dériver de différentes manières les contrats du projet original (svc.cs). 
	/// Le but est de pouvoir dynamiquement créer un proxy normal, ou un proxy derivant de ClientBase.
	/// Contrat "Moulinette du paramètrage Mail". 
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Name="IMoulinetteParametrageMailService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IMoulinetteParametrageMailServiceDynamic_ForWCF {
		/// <summary>
		/// The operation names here are also declared on IParametresInternetServiceDynamic_ForWCF.
		/// Because the two contracts have different names, each has its own actions, and a proxy
		/// built on one cannot call the other's endpoint.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Internet.ParametrageInternet> LireParametrageInternet();
		/// <summary>
		/// Only the general mail setting has an existence check in this contract. Notification
		/// settings can be saved here but not checked.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> ParametrageGeneralMailExiste(System.Guid id);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistrerParametrageGeneralMail(Lanlavik.CFGIP.General.Parametres.Internet.ParametrageGeneralEnvoiMail parametre);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistrerParametrageNotificationMail(Lanlavik.CFGIP.General.Parametres.Internet.ParametrageNotificationEnvoiMail parametre);
	}
	
	/// <summary> 
	/// Cette classe parente est créé automatiquement, afin de pouvoir dériver de différentes manières les contrats du projet original (svc.cs). 
	/// Le but est de pouvoir dynamiquement créer un proxy normal, ou un proxy derivant de ClientBase.
	/// Contrat "Paramétrage de l'Internet, Notification Mail & Mail généraux". 
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Name="IParametresInternetService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IParametresInternetServiceDynamic_ForWCF {
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Internet.ParametrageGeneralEnvoiMail> LireParametrageGeneralMail();
		
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Internet.ParametrageNotificationEnvoiMail> LireParametrageNotificationMail();
		
		/// <summary>
		/// This name is also used in IMoulinetteParametrageMailServiceDynamic_ForWCF. Both take the
		/// same Guid, but they resolve to different actions under their contract names.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> ParametrageGeneralMailExiste(System.Guid id);
		
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistrerParametrageGeneralMail(Lanlavik.CFGIP.General.Parametres.Internet.ParametrageGeneralEnvoiMail parametre);
		
		/// <summary>
		/// The operation name is spelled "NotificationiMail". The wire action is built from that
		/// spelling, so correcting it in the name breaks the match with the service.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> ParametrageNotificationiMailExiste(System.Guid id);
		
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistrerParametrageNotificationMail(Lanlavik.CFGIP.General.Parametres.Internet.ParametrageNotificationEnvoiMail parametre);
		
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Internet.ParametrageInternet> LireParametrageInternet();
		
		/// <summary>
		/// No user is passed, so the service resolves the user from the call context. The result is
		/// a single Guid. LireParametragesMailPourUtilisateur returns the list form.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Guid> LireParametrageMailPourUtilisateur();
		
		/// <summary>
		/// This acts on the calling user, as above. The next operation is the only one here that
		/// names a user explicitly.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult UtilisateurParametreMailAjouterOuModifier(System.Guid parametrageId);

		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult UtilisateurParametreMailAjouterPourUtilisateur(System.Guid parametrageId, System.Guid utilisateurId);
		
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult UtilisateurParametreMailDupliquer(System.Guid parametrageId);
		
		/// <summary>
		/// This lets a caller see whether a setting is shared before changing it. The contract does
		/// not tie this check to UtilisateurParametreMailDupliquer.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> ParametreMailExistePourPlusieursUtilisateurs(System.Guid parametrageId);
		
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> LireParametragesMailPourUtilisateur();
		
		/// <summary>
		/// This adds and removes in batches by id. An empty list is a valid message.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult UtilisateurParametresMailAjouter(System.Collections.Generic.List<System.Guid> parametragesIds);
		
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult UtilisateurParametresMailSupprimer(System.Collections.Generic.List<System.Guid> parametragesIds);

        /// <summary>
        /// This is the only save in the contract that returns a Guid, which is the id assigned to
        /// the saved setting. It takes the generic messaging parameter type rather than the
        /// settings types used above.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Guid> EnregistreParametresMail(Lanlavik.Data.Messaging.MessagingParameter parametreMail);
	}
	
	/// <summary> 
	/// Cette classe parente est créé automatiquement, afin de pouvoir dériver de différentes manières les contrats du projet original (svc.cs). 
	/// Le but est de pouvoir dynamiquement créer un proxy normal, ou un proxy derivant de ClientBase.
	/// Contrat "Paramétrage de l'Internet, Notification Mail & Mail généraux ACCES PAR STREAMING". 
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Name="IParametresInternetStreamingService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IParametresInternetStreamingServiceDynamic_ForWCF {
		/// <summary>
		/// This contract is separate from IParametresInternetService because of its streamed
		/// request and response types. Its binding has to be configured for streaming
		/// independently.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.CFGIP.General.Parametres.Internet.ModeleMailStreamResponse ChargerModelesMail();
		/// <summary>
		/// Saving and deleting a template share the same parameter type. The operation alone
		/// decides the effect.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerModeleMail(Lanlavik.CFGIP.General.Parametres.Internet.ModeleMailStreamParameters parametreModele);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.ServiceModel.Streaming.ResponseBase SupprimerModeleMail(Lanlavik.CFGIP.General.Parametres.Internet.ModeleMailStreamParameters parametreModele);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.CFGIP.General.Parametres.Internet.SignatureMailStreamResponse ChargerUtilisateurSignatureMail();
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerUtilisateurSignatureMail(Lanlavik.CFGIP.General.Parametres.Internet.SignatureMailStreamParameters parametreSignature);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.ServiceModel.Streaming.ResponseBase SupprimerUtilisateurSignatureMail(Lanlavik.CFGIP.General.Parametres.Internet.SignatureMailStreamParameters parametreSignature);
		
	}
}

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
	/// <summary> 
	/// Cette classe parente est créé automatiquement, afin de pouvoir dériver de différentes manières les contrats du projet original (svc.cs). 
	/// Le but est de pouvoir dynamiquement créer un proxy normal, ou un proxy derivant de ClientBase.
	/// Contrat "Gestion des Tiers". 
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Name="IParametresTiersService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IParametresTiersServiceDynamic_ForWCF {
		/// <summary>
		/// All the list reads up to LireListeDepartements report status through an out
		/// BusinessResult. The later ones wrap the list in BusinessResult&lt;T&gt;. Callers must
		/// handle both styles within this one contract.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.APE2> LireListeAPE2(out Lanlavik.Data.BusinessResult businessResult);
		[global::System.ServiceModel.OperationContractAttribute()]
		System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.CategorieRevenu> LireListeCategoriesRevenu(out Lanlavik.Data.BusinessResult businessResult);
		[global::System.ServiceModel.OperationContractAttribute()]
		System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.RegimeFiscal> LireListeRegimeFiscal(out Lanlavik.Data.BusinessResult businessResult);
		[global::System.ServiceModel.OperationContractAttribute()]
		System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.Pays> LireListePays(out Lanlavik.Data.BusinessResult businessResult);
		/// <summary>
		/// This is paged by id. Pass null to start, then pass back the idSuivant received from each
		/// call as the next idAPartirDe. A null idSuivant is the only value the types allow for the
		/// end, so a loop must stop on null rather than on an empty page. The BusinessResult is the
		/// return value here while the cursor is the out parameter, which is the reverse of the
		/// surrounding operations.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.Commune>> LireListeCommunes(System.Nullable<System.Guid> idAPartirDe, out System.Nullable<System.Guid> idSuivant);
		/// <summary>
		/// The filter is a postal City type from another namespace, not a Commune. The reply is a
		/// single commune.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.CFGIP.General.Parametres.Tiers.Commune LireCommune(Lanlavik.Progiciel.Data.PostalAddress.City filtre, out Lanlavik.Data.BusinessResult businessResult);
		[global::System.ServiceModel.OperationContractAttribute()]
		System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.Titre> LireListeTitres(out Lanlavik.Data.BusinessResult businessResult);
		[global::System.ServiceModel.OperationContractAttribute()]
		System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.CPF> LireListeCPF(out Lanlavik.Data.BusinessResult businessResult);
		[global::System.ServiceModel.OperationContractAttribute()]
		System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.Departement> LireListeDepartements(out Lanlavik.Data.BusinessResult businessResult);
		/// <summary>
		/// Deleted titles are sent as full Titre objects here. In EnregistrerListeCategorieService,
		/// deletions are sent as Guids.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		void EnregistrerListeTitres(System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.Titre> listeTitresAjoutes, System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.Titre> listeTitresModifies, System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.Titre> listeTitresSupprimes, out Lanlavik.Data.BusinessResult businessResult);
		[global::System.ServiceModel.OperationContractAttribute()]
		bool TitreEstUtilise(Lanlavik.CFGIP.General.Parametres.Tiers.Titre titre, out Lanlavik.Data.BusinessResult businessResult);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.NAFU>> LireListeNAFU();
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.FonctionInterlocuteur>> LireListeFonctionsInterlocuteurs();
		[global::System.ServiceModel.OperationContractAttribute()]
		void EnregistrerListeFonctionsInterlocuteurs(System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.FonctionInterlocuteur> listeFonctionsAjoutees, System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.FonctionInterlocuteur> listeFonctionsModifiees, System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.FonctionInterlocuteur> listeFonctionsSupprimees, out Lanlavik.Data.BusinessResult businessResult);
		[global::System.ServiceModel.OperationContractAttribute()]
		bool FonctionEstUtilise(Lanlavik.CFGIP.General.Parametres.Tiers.FonctionInterlocuteur fonction, out Lanlavik.Data.BusinessResult businessResult);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique>> LireListeCategorieJuridique();
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique> LireCategorieJuridique(string code);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.RegimeFiscalTVA>> LireListeRegimeFiscalTVA();
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService>> LireListeCategorieService();
		/// <summary>
		/// IList parameters are serialized as plain collections. The service receives a collection,
		/// not the caller's list instance, so changes made on the server are not seen by the
		/// caller.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistrerListeCategorieService(System.Collections.Generic.IList<Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService> listeCategorieServiceAjoutes, System.Collections.Generic.IList<Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService> listeCategorieServiceModifies, System.Collections.Generic.IList<System.Guid> listeIdCategorieServiceSupprimes);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> CategorieServiceEstUtilise(System.Guid id);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.Activite>> LireListeActivite();
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> VerifieUtilisationActivite(System.Guid idActivite);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistrerListeActivites(System.Collections.Generic.IList<Lanlavik.CFGIP.General.Parametres.Tiers.Activite> listeActivitesAjoutes, System.Collections.Generic.IList<Lanlavik.CFGIP.General.Parametres.Tiers.Activite> listeActivitesModifies, System.Collections.Generic.IList<System.Guid> listeActivitesSupprimes);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.Titre> LireTitre(Lanlavik.CFGIP.General.Parametres.Tiers.Titre titre);
		/// <summary>
		/// domaineId is an int and dossierId is a Guid. Both are needed, and neither is nullable.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> ChargerDossierEstLieElreNex(int domaineId, System.Guid dossierId);
		/// <summary>
		/// The billing type comes back as an int, not an enum. The contract does not constrain its
		/// range.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<int> ChargerTypeFacturationElectroniqueClient(int domaineId, System.Guid dossierId);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerTypeConvention(System.Guid typeConventionId);
		/// <summary>
		/// This check is separate from SupprimerTypeConvention. The contract does not make a
		/// deletion depend on calling this first.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> EstTypeConventionSupprimable(System.Guid typeConventionId);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.TypeConvention> LireTypeConvention(Lanlavik.CFGIP.General.Parametres.Tiers.TypeConvention typeConvention);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.TypeConvention>> LireListeTypeConvention(Lanlavik.CFGIP.General.Parametres.Tiers.FiltreTypeConvention filtre);
		/// <summary>
		/// These take IEnumerable. WCF serializes the sequence at send time, so a lazy query is
		/// enumerated during the call, and any exception it throws surfaces then.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult AjouterTypeConvention(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeConvention> listeTypeConvention);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult ModifierTypeConvention(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeConvention> listeTypeConvention);
		/// <summary>
		/// This combines add, modify and delete in one call. Deletions are ids only, unlike
		/// AjouterTypeConvention and ModifierTypeConvention, which take objects.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistrerTypeConvention(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeConvention> listeAjout, System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeConvention> listeModif, System.Collections.Generic.IEnumerable<System.Guid> listeSuppr);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> ExisteCodeTypeConvention(string code);
		
	}
}

namespace Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses
{
	/// <summary> 
	/// Cette classe parente est créé automatiquement, afin de pouvoir dériver de différentes manières les contrats du projet original (svc.cs). 
	/// Le but est de pouvoir dynamiquement créer un proxy normal, ou un proxy derivant de ClientBase.
	/// Contrat "Service de Carnets d'adresses". 
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Name="ICarnetAdressesService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface ICarnetAdressesServiceDynamic_ForWCF {
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses>> LireListeCarnetAdresses(Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteresListeCarnetAdresses);
		/// <summary>
		/// This takes the same criteria as the list read and returns a count of service calls. It
		/// is an int, so a caller can size a LireListeCarnetAdressesParBloc loop before starting
		/// it.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<int> LireNombresAppelsServices(Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteresListeCarnetAdresses);
		/// <summary>
		/// This is paged like LireListeCommunes, but the cursor is a non-nullable Guid. A start or
		/// end can only be marked by a sentinel value such as Guid.Empty, not by null.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses>> LireListeCarnetAdressesParBloc(Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteresListeCarnetAdresses, System.Guid idAPartirDe, out System.Guid idSuivant);
		
	}
}

namespace Lanlavik.CFGIP.General.Production
{
	/// <summary> 
	/// Cette classe parente est créé automatiquement, afin de pouvoir dériver de différentes manières les contrats du projet original (svc.cs). 
	/// Le but est de pouvoir dynamiquement créer un proxy normal, ou un proxy derivant de ClientBase.
	/// Contrat "MetaBase". 
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Name="IMetaBaseService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IMetaBaseServiceDynamic_ForWCF {
		/// <summary>
		/// There are no parameters. The whole meta-table list is returned in one reply.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.MetaTable>> LireListeMetaTable();
		
	}
}

namespace Lanlavik.CFGIP.General.Production.AffectationsExtraComptables
{
	/// <summary> 
	/// Cette classe parente est créé automatiquement, afin de pouvoir dériver de différentes manières les contrats du projet original (svc.cs). 
	/// Le but est de pouvoir dynamiquement créer un proxy normal, ou un proxy derivant de ClientBase.
	/// Contrat "Service d'extraction des affectations extra comptables". 
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Name="IAffectationExtraComptableService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IAffectationExtraComptableServiceDynamic_ForWCF {
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult Enregistrer(Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.AffectationExtraComptable affectation);
		/// <summary>
		/// This looks up by credit-note operation id. The next operation looks up by allocation id,
		/// even though both return the same type.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.AffectationExtraComptable> LireAffectationSurAvoirParId(System.Guid operationAvoirId);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.AffectationsExtraComptables.AffectationExtraComptable> LireAffectationSurEcheanceParId(System.Guid affectationId);
		
	}
}

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
	/// <summary> 
	/// Cette classe parente est créé automatiquement, afin de pouvoir dériver de différentes manières les contrats du projet original (svc.cs). 
	/// Le but est de pouvoir dynamiquement créer un proxy normal, ou un proxy derivant de ClientBase.
	/// Contrat "Service des Avoir". 
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Name="IAvoirService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IAvoirServiceDynamic_ForWCF {
		/// <summary>
		/// Avoir, remboursement and transaction contracts all declare LireParId and Enregistrer.
		/// Only the contract name keeps the actions apart.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.Avoir> LireParId(System.Guid id);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.Avoirs.Avoir>> LireListe(System.Collections.Generic.List<System.Guid> criteres);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.Avoir> Enregistrer(Lanlavik.CFGIP.General.Production.Avoirs.Avoir avoir);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult Supprimer(System.Guid id);
		/// <summary>
		/// Locking is by id only and returns no entity.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult Verrouiller(System.Guid id);
		
	}
	
	/// <summary> 
	/// Cette classe parente est créé automatiquement, afin de pouvoir dériver de différentes manières les contrats du projet original (svc.cs). 
	/// Le but est de pouvoir dynamiquement créer un proxy normal, ou un proxy derivant de ClientBase.
	/// Contrat "Services des remboursements liés aux avoirs". 
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Name="IOperationAvoirRemboursementService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IOperationAvoirRemboursementServiceDynamic_ForWCF {
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult Verrouiller(System.Guid id);
		
		/// <summary>
		/// The refund and its third-party account posting are sent together in one request, so they
		/// reach the service as a pair.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement> Enregistrer(Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement remboursement, Lanlavik.CFGIP.General.Production.Avoirs.ComptabilisationOperationAvoirRemboursementMouvementCompteTiers mouvementCompteTiers);
		
		/// <summary>
		/// Cancellation returns an OperationAvoirRemboursement, which is the cancelling operation's
		/// state as returned by the service. Its own posting is passed alongside.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement> AnnulerRemboursement(Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursementAnnulation demandeAnnulation, Lanlavik.CFGIP.General.Production.Avoirs.ComptabilisationOperationAvoirRemboursementMouvementCompteTiers mouvementCompteTiersAnnulation);
		
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement> LireParId(System.Guid id);
		
		/// <summary>
		/// The filter and the pagination are separate parameters. The reply type carries the page,
		/// built from PaginationFiltreReponse.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.PaginationFiltreReponse<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement>> LireSuivantFiltre(Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursementFiltre filtre, Lanlavik.CFGIP.Common.PaginationFiltre pagination);
		
		/// <summary>
		/// The keys are initial refund ids and the values are cancellation ids. An id with no
		/// cancellation cannot hold a null value because Guid is not nullable, so it can only be
		/// absent from the dictionary.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Guid>> ChargerIdAnnulationRemboursementDepuisIdInitial(System.Collections.Generic.List<System.Guid> listeRemboursementInitialId);
		
	}
	
	/// <summary> 
	/// Cette classe parente est créé automatiquement, afin de pouvoir dériver de différentes manières les contrats du projet original (svc.cs). 
	/// Le but est de pouvoir dynamiquement créer un proxy normal, ou un proxy derivant de ClientBase.
	/// Contrat "Service de gestion des transactions Avoir". 
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Name="ITransactionAvoirService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface ITransactionAvoirServiceDynamic_ForWCF {
		/// <summary>
		/// The second parameter is an interface type. WCF must be able to serialize whatever
		/// concrete type is passed, so that type has to be known to the serializer on both sides,
		/// or the call fails when serializing.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir> Enregistrer(Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir transactionAvoir, Lanlavik.CFGIP.General.Production.Avoirs.IFournisseurDonneesExternesPourTransactionAvoirRules fournisseurDonneesExternes);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir> LireParId(System.Guid id);
		/// <summary>
		/// This takes the same interface parameter as Enregistrer, so the same known-type rule
		/// applies.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult AnnulerTransaction(Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoirSuppression demandeSuppression, Lanlavik.CFGIP.General.Production.Avoirs.IFournisseurDonneesExternesPourTransactionAvoirRules fournisseurDonneesExternes);
		
	}
}

namespace Lanlavik.CFGIP.General.Production.Devises
{
	/// <summary> 
	/// Cette classe parente est créé automatiquement, afin de pouvoir dériver de différentes manières les contrats du projet original (svc.cs). 
	/// Le but est de pouvoir dynamiquement créer un proxy normal, ou un proxy derivant de ClientBase.
	/// Contrat "Service de Gestion des Devises". 
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Name="IDevisesService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IDevisesServiceDynamic_ForWCF {
		/// <summary>
		/// The default currency comes back as a string id. Currency ids throughout this contract
		/// are strings, not Guids.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<string> LireDeviseParDefaut();
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.Devise> LireDevise(string idDevise);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.Devises.Devise>> LireListeDevise(System.Collections.Generic.IList<string> listeIdDevise);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise> LireDeviseEntreprise(string idDevise, System.Guid idEntreprise);
		/// <summary>
		/// Both lists are filters. The contract does not say how they combine. Empty lists are
		/// valid messages.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise>> LireListeDeviseEntreprise(System.Collections.Generic.IList<string> listeIdDevise, System.Collections.Generic.IList<System.Guid> listeIdEntreprise);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise>> LireToutesDeviseEntreprise(System.Guid idEntreprise);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistreDeviseEntreprise(System.Collections.Generic.IList<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise> listeDeviseEntrepriseAjoutee, System.Collections.Generic.IList<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise> listeDeviseEntrepriseModifiee, System.Collections.Generic.IList<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise> listeDeviseEntrepriseSupprimee);
		/// <summary>
		/// This has the same parameter shapes as EnregistreDeviseEntreprise. Only the operation
		/// name selects the all-companies behaviour. Deletions are sent as full objects.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistreDevisesEntreprisePourTouteEntreprises(System.Collections.Generic.IList<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise> listeDeviseEntrepriseAjoutee, System.Collections.Generic.IList<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise> listeDeviseEntrepriseModifiee, System.Collections.Generic.IList<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise> listeDeviseEntrepriseSupprimee);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.Devises.TauxConversion>> LireListeTauxConversion(string deviseDepart);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.TauxConversion> LireTauxConversion(string deviseDepart, string deviseArrivee);
		/// <summary>
		/// The result is TauxBancaireFiscal, not TauxConversion, and depends on both dateReference
		/// and typeTaux. A DateTime's Kind is serialized with it, so local and UTC values are sent
		/// differently.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.TauxBancaireFiscal> LireTauxConversionApplicable(string deviseDepart, string deviseArrivee, System.DateTime dateReference, Lanlavik.CFGIP.General.Production.Devises.TypeTauxConversion typeTaux);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> ExisteDeviseEntreprise(string idDevise, System.Guid idEntreprise);
		
	}
	
	/// <summary> 
	/// Cette classe parente est créé automatiquement, afin de pouvoir dériver de différentes manières les contrats du projet original (svc.cs). 
	/// Le but est de pouvoir dynamiquement créer un proxy normal, ou un proxy derivant de ClientBase.
	/// Contrat "Service de Gestion des Devises en streaming". 
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Name="IDevisesStreamingService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IDevisesStreamingServiceDynamic_ForWCF {
		/// <summary>
		/// The import goes through the streaming contract, which needs its own streamed binding.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerTauxConversion(Lanlavik.CFGIP.General.Production.Devises.ImportTauxBancaireFiscalStreamParameters streamParameters);
		
	}
}

namespace Lanlavik.CFGIP.General.Production.MouvementFactures
{
	/// <summary> 
	/// Cette classe parente est créé automatiquement, afin de pouvoir dériver de différentes manières les contrats du projet original (svc.cs). 
	/// Le but est de pouvoir dynamiquement créer un proxy normal, ou un proxy derivant de ClientBase.
	/// Contrat "Mouvement de Factures". 
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Name="IMouvementFactureService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IMouvementFactureServiceDynamic_ForWCF {
		/// <summary>
		/// The advance number is an int, while a document is identified by two strings in the next
		/// operation.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.MouvementFactures.MouvementFacture>> LireListeMouvementsAvance(int numeroAvance);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.MouvementFactures.MouvementFacture>> LireListeMouvementsDuDocument(string numeroDocument, string codeSociete);
		
	}
}

namespace Lanlavik.CFGIP.General.Reglements
{
	/// <summary> 
	/// Cette classe parente est créé automatiquement, afin de pouvoir dériver de différentes manières les contrats du projet original (svc.cs). 
	/// Le but est de pouvoir dynamiquement créer un proxy normal, ou un proxy derivant de ClientBase.
	/// Contrat "Service de Gestion des Bordereaux de Réglement". 
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Name="IBordereauReglementService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IBordereauReglementServiceDynamic_ForWCF {
		/// <summary>
		/// Like TransactionAvoir, this passes an interface type, so the concrete provider must be
		/// serializable as a known type.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Reglements.BordereauReglement> EnregistrerBordereauReglement(Lanlavik.CFGIP.General.Reglements.BordereauReglement bordereau, Lanlavik.CFGIP.General.Reglements.IFournisseurDonneesExternesPourReglementsRules fournisseurDonneesExternes);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerBordereauReglement(System.Guid id);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult VerrouillerBordereauReglement(System.Guid id);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Reglements.BordereauReglement>> LireListeBordereaux(Lanlavik.CFGIP.General.Reglements.BordereauReglementFiltre filtre);
		
	}
	
	/// <summary> 
	/// Cette classe parente est créé automatiquement, afin de pouvoir dériver de différentes manières les contrats du projet original (svc.cs). 
	/// Le but est de pouvoir dynamiquement créer un proxy normal, ou un proxy derivant de ClientBase.
	/// Contrat "Service de Gestion des modes de Réglement". 
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Name="IModeReglementService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IModeReglementServiceDynamic_ForWCF {
		/// <summary>
		/// Add, modify and delete are separate operations here. Deletion takes full ModeReglement
		/// objects.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult AjouterListeModeReglement(System.Collections.Generic.List<Lanlavik.CFGIP.General.Reglements.ModeReglement> listeModeReglementAjoutes);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult ModifierListeModeReglement(System.Collections.Generic.List<Lanlavik.CFGIP.General.Reglements.ModeReglement> listeModeReglementModifies);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerListeModeReglement(System.Collections.Generic.List<Lanlavik.CFGIP.General.Reglements.ModeReglement> listeModeReglement);
		/// <summary>
		/// This returns one id for a payment type within a perimeter and a domain. The domain is an
		/// int, as in LireModeReglementPerimetre.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Guid> LireIdentifiantModeReglement(Lanlavik.CFGIP.General.Reglements.TypeReglement typeReglement, System.Guid perimetreId, int domainId);
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Reglements.ModeReglement>> LireModeReglementPerimetre(System.Guid perimetreId, int domainId);
		/// <summary>
		/// Despite the singular name, this takes a list of ids and returns a list.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Reglements.ModeReglement>> LireModeReglementParId(System.Collections.Generic.List<System.Guid> listeModeReglementId);
		
	}
}
