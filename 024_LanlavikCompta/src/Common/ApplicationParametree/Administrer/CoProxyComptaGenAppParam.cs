/*
 * Declares WCF service contracts for versioned parameter setup, screens, formula parsing, reports,
 * file exchange, trees, process freezing and business-class instances. There are thirteen
 * interfaces, and each one carries StandardFaultsAttribute. Each ServiceContract Name is the
 * interface name without the Dynamic_ForWCF suffix, so clients and services match on that shorter
 * name. Request/response contracts return Lanlavik.Data.BusinessResult or BusinessResult<T>. Each
 * Streaming contract takes one parameter object and returns StreamResponse or ResponseBase. Calls
 * are scoped either by a perimeter list, perimetreVersionId and test/administration flags, or by
 * domaineId and dossierId, or by a context object.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	using Lanlavik.Compta.Common.ApplicationParametree.Commun;

	/// <summary>
	/// Interface de base IVersionParametrageService
	/// </summary>
	[System.ServiceModel.ServiceContract(Name = "IVersionParametrageService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IVersionParametrageServiceDynamic_ForWCF
	{
		/// <summary>
		/// Takes an int domain identifier, not a perimeter Guid, and returns a list of Packager
		/// objects inside the result wrapper.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Packager>> ObtenirListePackager(int domaineId);
		/// <summary>
		/// Sends the new version together with the Guid identifiers of the processes it covers.
		/// Nothing comes back beyond the untyped BusinessResult status.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult AjouterVersionParametrage(Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage version, System.Collections.Generic.IEnumerable<System.Guid> listeProcessusId);
		/// <summary>
		/// Combines the version, a destination enum and the creating perimeter's Guid with the
		/// estSurReseauLanlavik flag that ActiverDesactiverListeVersion also takes.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult LivrerVersion(Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage version, EnumTypeDestinationPackage typeDestinationPackage, System.Guid perimetreCreateurId, bool estSurReseauLanlavik);
		/// <summary>
		/// Carries five separate VersionElement collections in one message. They are additions and
		/// removals of modifications, additions and removals of version elements, and conflicted
		/// elements to remove. WCF matches them by parameter name, so renaming or merging any of
		/// them changes the contract.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult ModifierVersionParametrage(Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage version, System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeModificationElementAjouter, System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeModificationElementSupprimer, System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeVersionElementAjouter, System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeVersionElementSupprimer, System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeElementEnConflitASupprimer);
		/// <summary>
		/// Maps a perimeter Guid to a list of int domain identifiers, the reverse shape of
		/// ObtenirPerimetreIdPourDomaineId in the common service.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<int>> ObtenirListeDomaineDestinatairePourPerimetre(System.Guid perimetreId);
		/// <summary>
		/// Filters the given element Guids against one perimetreVersionId and returns a Guid list.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeElementIdDansVersionEnCours(System.Collections.Generic.IEnumerable<System.Guid> listeElementVersionneId, System.Guid perimetreVersionId);
		/// <summary>
		/// Versions to activate and versions to deactivate travel in one call with forcerActivation
		/// and estSurReseauLanlavik. Splitting this into two calls would change what a single
		/// request carries.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult ActiverDesactiverListeVersion(System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage> listeVersionActiver, System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage> listeVersionADesactiver, System.Guid perimetreId, bool forcerActivation, bool estSurReseauLanlavik);
		/// <summary>
		/// Returns the active version identifiers for a single perimetreVersionId, as plain Guids
		/// rather than VersionParametrage objects.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeVersionIdActive(System.Guid perimetreVersionId);
		/// <summary>
		/// Resolves one element Guid within a perimetreVersionId to a single version Guid. It is
		/// not nullable, unlike the common service's ObtenirPerimetreIdPourDomaineId.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Guid> ObtenirVersionIdPourElementId(System.Guid elementAVersionnerId, System.Guid perimetreVersionId);
		/// <summary>
		/// Deletes by version Guid alone and carries a bool payload, unlike the untyped
		/// BusinessResult of the add and modify operations above.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<bool> SupprimerVersionParametrage(System.Guid versionId);
		/// <summary>
		/// Returns ProcessusConcerne items for one version, keyed by the same kind of Guid that
		/// SupprimerVersionParametrage takes.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ProcessusConcerne>> ObtenirListeProcessusConcerne(System.Guid versionParametrageId);
		/// <summary>
		/// Returns a bool for one version Guid, with no perimeter or domain argument.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<bool> VersionEstActiveMultiDomaine(System.Guid versionParametrageId);
		/// <summary>
		/// Paired with EnregistrerParametrageVersionDomaine below. This one reads a
		/// ParametrageVersionDomaine by perimeter Guid, and that one writes the whole object back.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<ParametrageVersionDomaine> ObtenirParametrageVersionDomaine(System.Guid perimetreId);
		
		/// <summary>
		/// Takes the whole ParametrageVersionDomaine object and returns only a status, so the
		/// object must carry everything the save needs.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult EnregistrerParametrageVersionDomaine(ParametrageVersionDomaine parametrageVersionDomaine);
		/// <summary>
		/// Takes one version, a list of perimeters and a separate perimetreVersionId. This
		/// list-plus-version-perimeter pair recurs across the contracts below.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult CalculerProcessusDependant(System.Guid versionId, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId);
		/// <summary>
		/// Takes no arguments, so the returned PackageElement list cannot be narrowed by the
		/// caller.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.PackageElement>> ObtenirListePackageElement();
		/// <summary>
		/// Groups the requested display-name Guids by EnumTypeElement. The result is a dictionary
		/// from element type to Guid list, so a type with no match may simply be absent.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeElement, System.Collections.Generic.List<System.Guid>>> ObtenirListeTypeElementPourNomAffiche(System.Collections.Generic.IEnumerable<System.Guid> listeNomAfficheId);
		/// <summary>
		/// Takes a single perimetreId alongside a perimeter list and returns Processus objects.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Processus>> ObtenirListeProcessusEnCoursDeModification(System.Guid perimetreId, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId);
		/// <summary>
		/// Takes full VersionElement objects rather than their identifiers, the same item type that
		/// ModifierVersionParametrage uses.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult SupprimerListeElementVersionne(System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionElement> listeVersionElement);
	}
	/// <summary>
	/// Interface de déclaration de type stream IVersionParametrageStreamingService
	/// </summary>
	[System.ServiceModel.ServiceContract(Name = "IVersionParametrageStreamingService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IVersionParametrageStreamingServiceDynamic_ForWCF
	{
		/// <summary>
		/// Every operation here takes one parameter object. Adding an input means extending that
		/// object's type, not adding a method parameter.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirPackage(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParametreObtenirPackage parametres);
		/// <summary>
		/// Returns ResponseBase rather than StreamResponse, as do the other deploy operations in
		/// these contracts. DeployerPackageTU in the maintenance streaming service takes the same
		/// ParametreDeployerPackage type.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.ServiceModel.Streaming.ResponseBase DeployerPackage(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParametreDeployerPackage parametres);
		/// <summary>
		/// Uses its own ParametreDeployerPackageMultiDomaine type, so its inputs differ from the
		/// single DeployerPackage call.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.ServiceModel.Streaming.ResponseBase DeployerPackagePourTousLesDomaines(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParametreDeployerPackageMultiDomaine parametres);
		/// <summary>
		/// Shares ParametreObtenirContenuVersion with ObtenirListeElementDansProcessusDependant and
		/// ObtenirListeVersionElementSansLibelle. Changing that type affects all three.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeElementContenuVersion(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParametreObtenirContenuVersion parametres);
		/// <summary>
		/// Takes the same parameter type as the content listing above but is a distinct operation
		/// name on the wire.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeElementDansProcessusDependant(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParametreObtenirContenuVersion parametres);
		/// <summary>
		/// Uses ParametreObtenirContenuVersionEnCours, not the shared
		/// ParametreObtenirContenuVersion type of its neighbours.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeElementEnModificationDansProcessus(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParametreObtenirContenuVersionEnCours parametres);
		/// <summary>
		/// Takes its own ParametreVerifierParametrage object and returns its findings as a stream.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.ServiceModel.Streaming.StreamResponse VerifierParametrage(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParametreVerifierParametrage parametres);
		/// <summary>
		/// Third user of ParametreObtenirContenuVersion.
		/// ObtenirListeVersionElementSansLibellePourListeVersionElementId below covers the same
		/// listing for an explicit identifier list.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeVersionElementSansLibelle(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParametreObtenirContenuVersion parametres);
		/// <summary>
		/// Takes ParametreObtenirListeElementsEnfants, a type used by no other operation here.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeDesElementEnfant(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParametreObtenirListeElementsEnfants parametres);
		/// <summary>
		/// Takes ParametreObtenirListeVersionElement and returns a stream.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeVersionElementSansLibellePourListeVersionElementId(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParametreObtenirListeVersionElement parametres);
	}
}
namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	/// <summary>
	/// Interface de base ICommunApplicationParametreeService
	/// </summary>
	[System.ServiceModel.ServiceContract(Name = "ICommunApplicationParametreeService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface ICommunApplicationParametreeServiceDynamic_ForWCF
	{
		/// <summary>
		/// Returns a VuePerimetre for one perimeter Guid. ObtenirListePerimetre returns the same
		/// type for all perimeters.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<VuePerimetre> ObtenirPerimetre(System.Guid perimetreId);
		/// <summary>
		/// Wraps a nullable Guid, so a successful result may still hold no perimeter for the given
		/// int domain.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ObtenirPerimetreIdPourDomaineId(int domaineId);
		/// <summary>
		/// Takes no arguments and lists perimeters unfiltered. The domain-filtered variant follows.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<VuePerimetre>> ObtenirListePerimetre();
		/// <summary>
		/// Same VuePerimetre list shape as ObtenirListePerimetre, but narrowed by an int domaineId.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<VuePerimetre>> ObtenirListePerimetreAutorisePourDomaineId(int domaineId);
		/// <summary>
		/// Takes a VersionParametrage, the same type that
		/// IVersionParametrageService.AjouterVersionParametrage takes, but without a process list.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult AjouterVersion(VersionParametrage version);
		/// <summary>
		/// Accepts several perimeters at once. ObtenirListeVersionActivePourPerimetre below takes
		/// exactly one.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<VersionParametrage>> ObtenirListeVersionPourPerimetre(System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId);
		/// <summary>
		/// Single-perimeter query returning full VersionParametrage objects, where
		/// ObtenirListeVersionIdActive returns Guids only.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<VersionParametrage>> ObtenirListeVersionActivePourPerimetre(System.Guid perimetreId);
		/// <summary>
		/// Needs the element's EnumTypeElement as well as its Guid, plus one perimeter.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<VersionParametrage>> ObtenirListeVersionPourElementVersionnee(System.Guid elementVersionneId, EnumTypeElement typeElement, System.Guid perimetreId);
		/// <summary>
		/// Same element Guid and type pair as the query above, without a perimeter, and yields a
		/// bool.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<bool> VerifierLivraisonPourElementVersionne(System.Guid elementVersionneId, EnumTypeElement typeElement);
		/// <summary>
		/// Returns a single VersionParametrage for a perimeter and process pair, not a list.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<VersionParametrage> ObtenirVersionLivreeActive(System.Guid perimetreId, System.Guid processusId);
		/// <summary>
		/// Takes a concrete List&lt;Guid&gt; of perimeters, where ObtenirListeVersionPourPerimetre
		/// takes an IEnumerable.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EnteteVersionParametrage>> ObtenirListeEnteteVersionParametrage(System.Collections.Generic.List<System.Guid> listePerimetreId);
		/// <summary>
		/// Looks up one EnteteVersionParametrage by a string libelle within the given perimeters.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<EnteteVersionParametrage> ObtenirEnteteVersionParametrageParLibelle(System.String libelle, System.Collections.Generic.List<System.Guid> listePerimetreId);
		/// <summary>
		/// Takes the EnteteVersionParametrage that the two lookups above return.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult AjouterEnteteVersionParametrage(EnteteVersionParametrage entete);
		/// <summary>
		/// Takes no arguments, so whatever it acts on is not carried in the request message.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult ActiverVersionSurDomaineCourantPourFAHIndiv();
		/// <summary>
		/// Takes a single EnumTypeCompletion but returns a dictionary keyed by that enum type, each
		/// entry holding ElementBrameRio items. It also takes the perimeter list, version perimeter
		/// and both mode flags.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<EnumTypeCompletion, System.Collections.Generic.List<ElementBrameRio>>> ObtenirListeCompletionFormule(EnumTypeCompletion typeElementFormule, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Boolean estPourAdministration, System.Boolean utiliserVersionTest);
	}
	/// <summary>
	/// Interface de base IEcranUtilisationService
	/// </summary>
	[System.ServiceModel.ServiceContract(Name = "IEcranUtilisationService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IEcranUtilisationServiceDynamic_ForWCF
	{
		/// <summary>
		/// Only screen operation with a nullable versionId and an estPourAdministration flag. The
		/// other two take just utiliserVersionTest.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<EcranInformation> ObtenirEcranInformation(System.Guid ecranInformationId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId, System.Boolean estPourAdministration, System.Boolean utiliserVersionTest);
		/// <summary>
		/// Takes no perimeter list, only perimetreVersionId, unlike ObtenirEcranTravail below.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<EcranDev> ObtenirEcranDev(System.Guid ecranId, System.Guid perimetreVersionId, System.Boolean utiliserVersionTest);
		/// <summary>
		/// Takes the perimeter list and version perimeter scope and returns an
		/// EcranTravailUtilisation.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<EcranTravailUtilisation> ObtenirEcranTravail(System.Guid ecranId, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Boolean utiliserVersionTest);
	}
	/// <summary>
	/// Interface de base IMaintenanceBramerioService
	/// </summary>
	[System.ServiceModel.ServiceContract(Name = "IMaintenanceBramerioService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IMaintenanceBramerioServiceDynamic_ForWCF
	{
		/// <summary>
		/// Takes a nullable classeMetierId alongside int domaineId and dossierId. The returned
		/// items use the Exploiter namespace's InstanceClasseMetier type.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Exploiter.InstanceClasseMetier>> ObtenirListeInstanceClasseMetierDuDossier(System.Nullable<System.Guid> classeMetierId, System.Int32 domaineId, System.Guid dossierId);
		/// <summary>
		/// Fetches RelationClasseMetierPourUtilisation items for given relation Guids within one
		/// perimetreVersionId.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RelationClasseMetierPourUtilisation>> ObtenirListeRelationClasseMetierDebug(System.Collections.Generic.IEnumerable<System.Guid> listeRelationId, System.Guid perimetreVersionId);
		/// <summary>
		/// Returns an Int32 payload for a domaineId and dossierId pair.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Int32> SupprimerDossierPermanent(System.Int32 domaineId, System.Guid dossierId);
		/// <summary>
		/// Identifies the class by a string nomClasse, not a Guid, and returns an Int32 payload.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Int32> SupprimerInstanceOrpheline(System.String nomClasse, System.Int32 domaineId, System.Guid dossierId);
		/// <summary>
		/// Takes a single bool and no scope arguments at all.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult ViderToutesLesTablesDeParametrage(System.Boolean supprimerLesInstance);
		/// <summary>
		/// Converts a string identifiantMenu into a Guid. ObtenirListeArbrePourMenuId in the tree
		/// service takes that Guid, while ObtenirPremierArbreIdPourMenuId takes the string.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Guid> ObtenirMenuId(System.String identifiantMenu);
		/// <summary>
		/// Each tuple is (Guid, Int64, String). ModifierDescriptionXmlEcran below takes those same
		/// three types in the same order, so an item's Item1, Item2 and Item3 map onto its
		/// arguments.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Tuple<System.Guid, System.Int64, System.String>>> ObtenirListeEcrandIdNumeroVersionDescriptionXmlEcran();
		/// <summary>
		/// Parameters mirror the tuple from the listing above. It takes a screen Guid, an Int64
		/// modification number and the XML description string.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult ModifierDescriptionXmlEcran(System.Guid ecranId, System.Int64 numeroModification, System.String descriptionXmlEcran);
	}
	/// <summary>
	/// Interface de déclaration de type stream IMaintenanceBramerioStreamingService
	/// </summary>
	[System.ServiceModel.ServiceContract(Name = "IMaintenanceBramerioStreamingService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IMaintenanceBramerioStreamingServiceDynamic_ForWCF
	{
		/// <summary>
		/// Takes the same ParametreDeployerPackage type as
		/// IVersionParametrageStreamingService.DeployerPackage, exposed under a separate
		/// maintenance contract.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.ServiceModel.Streaming.ResponseBase DeployerPackageTU(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParametreDeployerPackage parametres);
		/// <summary>
		/// Its parameter type lives in the Commun namespace, unlike the Administrer parameter
		/// objects of the other deploy operation.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.ServiceModel.Streaming.ResponseBase RecompilerEnsembleFormuleDerniereVersionElement(Lanlavik.Compta.Common.ApplicationParametree.Commun.ParametreRecompilerEnsembleFormule parametreRecompilerEnsembleFormule);
	}
	/// <summary>
	/// Interface de base IParseurService
	/// </summary>
	[System.ServiceModel.ServiceContract(Name = "IParseurService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IParseurServiceDynamic_ForWCF
	{
		/// <summary>
		/// Takes a DonneeFormule plus nullable expected type, class and definition Guids, the
		/// circular-reference flag and the full scope set. The result is a ResultatCompilation.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<ResultatCompilation> CompilerFormule(DonneeFormule formule, System.Nullable<EnumTypeDonnee> typeAttendu, System.Boolean verifierReferencementCirculaire, System.Nullable<System.Guid> classeMetierId, System.Nullable<System.Guid> donneeDefinitionId, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId, System.Boolean estPourAdministration, System.Boolean utiliserVersionTest);
		/// <summary>
		/// Takes a raw string instead of DonneeFormule and returns a Noeud. It has no expected-type
		/// or class arguments, only the scope set.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<Noeud> CompilerFormuleSimplifie(System.String formule, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId, System.Boolean estPourAdministration, System.Boolean utiliserVersionTest);
		/// <summary>
		/// Takes no arguments and returns Fonction items.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Fonction>> ObtenirListeFonction();
	}
	/// <summary>
	/// Interface de déclaration de type stream IRapportStreamingService
	/// </summary>
	[System.ServiceModel.ServiceContract(Name = "IRapportStreamingService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IRapportStreamingServiceDynamic_ForWCF
	{
		/// <summary>
		/// Both report operations take the same ParametreObtenirLigneRapport type, so one parameter
		/// object can be built once and sent to either.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeLigneDeRapport(Lanlavik.Compta.Common.ApplicationParametree.Commun.ParametreObtenirLigneRapport parametres);
		/// <summary>
		/// Same parameter type as ObtenirListeLigneDeRapport but a distinct operation, so it is a
		/// separate stream.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirCommentaireRapport(Lanlavik.Compta.Common.ApplicationParametree.Commun.ParametreObtenirLigneRapport parametres);
	}
}
namespace Lanlavik.Compta.Common.ApplicationParametree.Echanges
{
	/// <summary>
	/// Interface de base IEchangeDossierService
	/// </summary>
	[System.ServiceModel.ServiceContract(Name = "IEchangeDossierService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IEchangeDossierServiceDynamic_ForWCF
	{
		/// <summary>
		/// Takes a ContexteFichierFormatV13VersSQLEchangeDossier and a separate
		/// identifiantTraitement Guid, and returns only a status.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult RecevoirEchangeDossierFormatV13(ContexteFichierFormatV13VersSQLEchangeDossier contexte, System.Guid identifiantTraitement);
		/// <summary>
		/// Orders dossierId before domaineId. Since they are Guid and Int32, a swapped call fails
		/// to compile rather than mixing them up.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult SupprimerDonneesParametreesEchangeDossierFormatV13(System.Guid dossierId, System.Int32 domaineId, System.Boolean supprimerParametrageDossier);
	}
}
namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
	using Lanlavik.Compta.Common.ApplicationParametree.Commun;

	/// <summary>
	/// Interface de base IArbreUtilisationService
	/// </summary>
	[System.ServiceModel.ServiceContract(Name = "IArbreUtilisationService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IArbreUtilisationServiceDynamic_ForWCF
	{
		/// <summary>
		/// Uses the scope set common to the Exploiter trees, which is a perimeter list, a version
		/// perimeter and utiliserVersionTest, without estPourAdministration.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<Arbre> ObtenirArbre(System.Guid arbreId, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Boolean utiliserVersionTest);
		/// <summary>
		/// Takes the menu as a string and a concrete List&lt;Guid&gt;. Its nullable Guid result
		/// allows success with no tree.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ObtenirPremierArbreIdPourMenuId(System.String identifiantMenu, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Boolean utiliserVersionTest);
		/// <summary>
		/// Takes the menu as a Guid, such as one from ObtenirMenuId, and an IEnumerable of
		/// perimeters.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Arbre>> ObtenirListeArbrePourMenuId(System.Guid menuId, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Boolean utiliserVersionTest);
		/// <summary>
		/// Carries Branche items with a string utilisateurId, a dossier Guid and an int
		/// entrepriseDomaineId. Unlike most operations here it takes no perimeter or context
		/// object.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult EnregistrerEtatArbre(System.Guid arbreId, System.Collections.Generic.List<Branche> listeBranche, System.String utilisateurId, System.Guid dossierId, System.Int32 entrepriseDomaineId);
		/// <summary>
		/// Separates added and modified InstanceVisa items into two IList parameters. Each list
		/// must go in its own slot, since WCF binds by parameter name.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult EnregistrerListeVisa(System.Collections.Generic.IList<InstanceVisa> listeVisaAjoute, System.Collections.Generic.IList<InstanceVisa> listeVisaModifie);
		/// <summary>
		/// Scopes the removal by arbreId plus a ContextePourFormuleOuValeur rather than explicit
		/// dossier or domain arguments.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult SupprimerVisaPourArbreId(System.Guid arbreId, ContextePourFormuleOuValeur contexte);
	}
	/// <summary>
	/// Interface de déclaration de type stream IArbreUtilisationStreamingService
	/// </summary>
	[System.ServiceModel.ServiceContract(Name = "IArbreUtilisationStreamingService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IArbreUtilisationStreamingServiceDynamic_ForWCF
	{
		/// <summary>
		/// Only streaming operation of the tree service. It takes a single ParametreObtenirBranche
		/// object.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeBranche(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ParametreObtenirBranche parametres);
	}
	/// <summary>
	/// Interface de base IFigerProcessusService
	/// </summary>
	[System.ServiceModel.ServiceContract(Name = "IFigerProcessusService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IFigerProcessusServiceDynamic_ForWCF
	{
		/// <summary>
		/// Takes estEnMigration and a list of data Guids to recalculate, which
		/// DefigerProcessusPourMenuId does not take. Both use ContexteTravail.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult FigerProcessusPourMenuId(System.String identifiantMenu, System.Boolean estEnMigration, System.Collections.Generic.IEnumerable<System.Guid> listeDonneeARecalculerId, ContexteTravail contexteTravail);
		/// <summary>
		/// Takes only the string menu identifier and ContexteTravail.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult DefigerProcessusPourMenuId(System.String identifiantMenu, ContexteTravail contexteTravail);
		/// <summary>
		/// These two checks take ContextePourFormuleOuValeur, not the ContexteTravail of the
		/// menu-based operations, so callers need both context types.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Boolean> EstProcessusFige(System.Guid processusId, ContextePourFormuleOuValeur contexte);
		/// <summary>
		/// Same check as EstProcessusFige, but keyed by a tree Guid instead of a process Guid.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Boolean> EstProcessusFigeDepuisArbreIdEtendu(System.Guid arbreId, ContextePourFormuleOuValeur contexte);
		/// <summary>
		/// Same argument shape as DefigerProcessusPourMenuId, which is a menu string and
		/// ContexteTravail.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult SupprimerProcessusPourMenuId(System.String identifiantMenu, ContexteTravail contexteTravail);
		/// <summary>
		/// Paired with DefigerDonneeParEvenement, which takes identical arguments, an
		/// EnumEvenementFigeageDonnee and ContexteTravail.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult FigerDonneeParEvenement(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEvenementFigeageDonnee evenementFigeageDonnee, ContexteTravail contexteTravail);
		/// <summary>
		/// Mirror of FigerDonneeParEvenement with the same two arguments.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult DefigerDonneeParEvenement(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEvenementFigeageDonnee evenementFigeageDonnee, ContexteTravail contexteTravail);
	}
	/// <summary>
	/// Interface de base IInstanceClasseMetierService
	/// </summary>
	[System.ServiceModel.ServiceContract(Name = "IInstanceClasseMetierService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IInstanceClasseMetierServiceDynamic_ForWCF
	{
		/// <summary>
		/// Selects by class Guid, periodicity enum and a start/end DateTime pair, with a
		/// multi-period flag. ObtenirPeriodiciteProcessusPourIdentifiantMenu returns the same enum
		/// type as periodicite.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeInstanceClasseMetierIdPourDates(System.Guid classeMetierId, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication periodicite, System.DateTime dateDebutPeriode, System.DateTime dateFinPeriode, System.Boolean obtenirInstanceMultiPeriode, System.Int32 domaineId, System.Guid dossierId);
		/// <summary>
		/// Maps external instance Guids to a flat Guid list, scoped by domaineId then dossierId.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourListeInstanceExterneId(System.Collections.Generic.IEnumerable<System.Guid> listeInstanceExterneId, System.Int32 domaineId, System.Guid dossierId);
		/// <summary>
		/// Added and modified instances travel as objects and removed instances as Guids. Both
		/// relation lists, including listeRelationIdSupprime, carry full
		/// InstanceRelationClasseMetier objects.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult EnregistrerListeInstanceClasseMetierAPlat(System.Collections.Generic.IEnumerable<InstanceClasseMetier> listeInstancesAjoutees, System.Collections.Generic.IEnumerable<InstanceClasseMetier> listeInstancesModifiees, System.Collections.Generic.IEnumerable<System.Guid> listeInstancesSupprimeesId, System.Collections.Generic.IEnumerable<InstanceRelationClasseMetier> listeRelationAjoute, System.Collections.Generic.IEnumerable<InstanceRelationClasseMetier> listeRelationIdSupprime, ContextePourFormuleOuValeur contexte);
		/// <summary>
		/// Takes a dictionary from Guid to DonneeValorisee lists, plus n-uple relations, added
		/// instances and added relations, all under one context.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult EnregistrementSuiteChargement(System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<DonneeValorisee>> listeDonneeAAjouter, System.Collections.Generic.List<InstanceRelationNuple> listeRelationNupleAAjouter, System.Collections.Generic.IEnumerable<InstanceClasseMetier> listeInstanceAjoutees, System.Collections.Generic.IEnumerable<InstanceRelationClasseMetier> listeInstanceRelationAjoutee, ContextePourFormuleOuValeur contexte);
		/// <summary>
		/// The result nests two Guid levels. The inner level is a list of KeyValuePair rather than
		/// a dictionary, so the type does not force inner keys to be unique.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Guid, System.Collections.Generic.List<DonneeValoriseeEtalon>>>>> ObtenirListeValeurEtInstanceNupleEtalon(System.Collections.Generic.IEnumerable<System.Guid> listeClasseMetierEtalonId, System.Collections.Generic.List<System.Guid> listeDossierEtalonId, System.Int32 domaineId);
		/// <summary>
		/// Orders dossierId before domaineId, the reverse of
		/// ModifierPeriodeInstanceIdListeInstanceClasseMetier. The differing types keep a swap from
		/// compiling.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult EnregistrerListeValeurOuNupleEtalon(System.Guid instanceClasseMetierPeriodeInstanceId, System.Collections.Generic.IEnumerable<DonneeValorisee> listeDonneeModifiee, System.Collections.Generic.IEnumerable<InstanceRelationNuple> listeInstanceRelationNupleModifiee, System.Guid dossierId, System.Int32 domaineId);
		/// <summary>
		/// The nullable periodeInstanceId allows the instances to be sent with no period value.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult ModifierPeriodeInstanceIdListeInstanceClasseMetier(System.Collections.Generic.IEnumerable<System.Guid> listeInstanceClasseMetierPeriodeInstanceId, System.Nullable<System.Guid> periodeInstanceId, System.Int32 domaineId, System.Guid dossierId);
		/// <summary>
		/// Returns a Guid list for one tree instance. AjouterAutoInstanciationArbreId takes the
		/// same instance, domain and dossier arguments plus such a list.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeAutoInstanciationArbreId(System.Guid instanceArbreId, System.Int32 domaineId, System.Guid dossierId);
		/// <summary>
		/// Counterpart of ObtenirListeAutoInstanciationArbreId, with the same scoping arguments in
		/// the same order.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult AjouterAutoInstanciationArbreId(System.Guid instanceArbreId, System.Collections.Generic.IEnumerable<System.Guid> listeAutoInstanciationId, System.Int32 domaineId, System.Guid dossierId);
		/// <summary>
		/// Takes a tree Guid and context and returns an InstanceArbre.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<InstanceArbre> ObtenirOuAjouterInstanceArbre(System.Guid arbreId, ContextePourFormuleOuValeur contexte);
		/// <summary>
		/// Fetches one InstanceClasseMetier by its Guid under the given context.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<InstanceClasseMetier> ObtenirInstanceClasseMetierAvecValeurPourInstanceClasseMetierId(System.Guid instanceClasseMetierId, ContextePourFormuleOuValeur contexte);
		/// <summary>
		/// Both ObtenirOuAjouter period calls return a PeriodePourUtilisation. This one is keyed by
		/// EnumTypeDateApplication, the next by an exercise Guid.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<PeriodePourUtilisation> ObtenirOuAjouterPeriodeInstancePourTypeDateApplication(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication typeDateAppli, ContextePourFormuleOuValeur contexte);
		/// <summary>
		/// Keyed by exerciceId instead of a date-application type.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<PeriodePourUtilisation> ObtenirOuAjouterPeriodeInstanceExercice(System.Guid exerciceId, ContextePourFormuleOuValeur contexte);
		/// <summary>
		/// Uses the Exploiter scope set with a string menu identifier and returns an
		/// EnumTypeDateApplication value.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication> ObtenirPeriodiciteProcessusPourIdentifiantMenu(System.String identifiantMenu, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Boolean utiliserVersionTest);
		/// <summary>
		/// Bounds periods by an Int32 millesimeLimite. ObtenirListePeriodeIntervallePourClasseId
		/// has the same shape with a DateTime bound.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<PeriodePourUtilisation>>> ObtenirListePeriodeMillesimePourClasseId(System.Collections.Generic.IEnumerable<System.Guid> listeClasseId, System.Int32 millesimeLimite, ContextePourFormuleOuValeur contexte);
		/// <summary>
		/// Takes a concrete List&lt;Guid&gt; of exercises and returns a Guid-to-Guid dictionary.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Guid>> ObtenirListePeriodeExercice(System.Collections.Generic.List<System.Guid> listeExerciceId, ContextePourFormuleOuValeur contexte);
		/// <summary>
		/// Same input and output shape as the millesime variant, with the limit given as a
		/// DateTime.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<PeriodePourUtilisation>>> ObtenirListePeriodeIntervallePourClasseId(System.Collections.Generic.IEnumerable<System.Guid> listeClasseId, System.DateTime dateLimite, ContextePourFormuleOuValeur contexte);
		/// <summary>
		/// The period Guid is nullable, so the call can be made with only a typeDateApplication and
		/// context.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<PeriodePourUtilisation> ObtenirPeriode(System.Nullable<System.Guid> periodeInstanceId, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication typeDateApplication, ContextePourFormuleOuValeur contexte);
		/// <summary>
		/// The period Guid is nullable here too. The result maps Guids to Guid lists, scoped by
		/// dossierId then domaineId.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<System.Guid>>> ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourPeriodeId(System.Nullable<System.Guid> periodeId, System.Guid dossierId, System.Int32 domaineId);
		/// <summary>
		/// Takes only the context and groups the PeriodePourUtilisation lists by
		/// EnumTypeDateApplication.
		/// </summary>
		[System.ServiceModel.OperationContract]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication, System.Collections.Generic.List<PeriodePourUtilisation>>> ObtenirListePeriode(ContextePourFormuleOuValeur contexte);
	}
}
