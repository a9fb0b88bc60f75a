/*
 * Publishes the WCF contract named IParametrerDonneesService, the widest of these administration
 * contracts. It reads and saves nuples, business classes and their relations, data definitions and
 * their overrides, computed and entered data settings, nuple instances and relation keys. Reads
 * return BusinessResult<T> wrapping a list, an id, a count or a flag. Several saves take separate
 * add, change and removal collections and return the plain BusinessResult. Most operations take a
 * perimeter version id, and many also take a nullable versionId and a list of perimeter ids. WCF
 * names message elements after parameters and actions after methods, so renaming either changes
 * the wire contract.
 */
using Lanlavik.Data;
using System;
using System.ServiceModel;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ServiceModel;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	[ServiceContract(Name="IParametrerDonneesService")]
	[StandardFaults]
	public interface IParametrerDonneesServiceDynamic_ForWCF
	{
		/// <summary>
		/// versionId is a Guid? and may be sent as null, while perimetreVersionId is a plain Guid
		/// and always carries a value.
		/// </summary>
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.Nuple>> ObtenirListeNuple(System.Collections.Generic.List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
		/// <summary>
		/// Unlike ObtenirListeNuple, this takes no perimeter list and returns only ids rather than
		/// nuple objects.
		/// </summary>
		[OperationContract] BusinessResult<System.Collections.Generic.List<Guid>> ObtenirListeNupleValoriseId(Guid perimetreVersionId, Guid? versionId);
		/// <summary>
		/// One message carries several sets of changes. It holds the add, change and removal sets
		/// for nuples and for nuple relations, the nuple ids whose settings are removed, new
		/// business-class and nuple data-definition links, and the data-definition ids to remove.
		/// Lists of the same element type are only told apart by position and parameter name, so
		/// swapping two of them at a call site still compiles.
		/// </summary>
		[OperationContract] BusinessResult EnregistrerListeNuple(System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Commun.Nuple> listeNupleAjout, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Commun.Nuple> listeNupleModification, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Commun.Nuple> listeNupleSuppression, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.RelationNuple> listeRelationNupleAjout, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.RelationNuple> listeRelationNupleModification, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.RelationNuple> listeRelationNupleSuppression, System.Collections.Generic.List<Guid> listeNupleIdPourSuppressionParametrage, System.Collections.Generic.List<Guid> listePerimetreId, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ClasseMetierDonneeDefinition> listeClasseMetierDonneeDefinitionAjout, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.NupleDonneeDefinition> listeNupleDonneeDefinitionAjout, System.Collections.Generic.List<Guid> listeDonneeDefinitionIdSuppression, Guid perimetreVersionId);
		/// <summary>
		/// The flag comes back wrapped in a BusinessResult, so the caller must read the wrapped
		/// value.
		/// </summary>
		[OperationContract] BusinessResult<System.Boolean> VerifierNupleValorise(Guid nupleId, Guid perimetreVersionId, Guid? versionId);
		/// <summary>
		/// Scoped by a single perimeterId rather than a list of perimeter ids, and returns an
		/// Int32.
		/// </summary>
		[OperationContract] BusinessResult<System.Int32> ObtenirOrdreColonneMaxPourNupleId(Guid nupleId, Guid perimetreId, Guid perimetreVersionId, Guid? versionId);
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ClasseMetier>> ObtenirListeClasseMetier(System.Collections.Generic.List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
		/// <summary>
		/// All inputs travel in one ParametreEnregistrerClasseMetier object, so a field added there
		/// extends the call without changing this operation's signature.
		/// </summary>
		[OperationContract] BusinessResult EnregistrerListeClasseMetier(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParametreEnregistrerClasseMetier parametres);
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.RelationClasseMetier>> ObtenirListeRelationClasseMetier(System.Collections.Generic.List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
		/// <summary>
		/// Same return type as ObtenirListeRelationClasseMetier, with an extra classeMetierId that
		/// narrows the read.
		/// </summary>
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.RelationClasseMetier>> ObtenirListeRelationClasseMetierPourClasseMetierEnfant(Guid classeMetierId, System.Collections.Generic.List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
		/// <summary>
		/// Takes only an IEnumerable of relation ids and no perimeter or version arguments. A lazy
		/// sequence on the caller side is enumerated when the message is serialized.
		/// </summary>
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.RelationClasseMetier>> ObtenirDerniereVersionLivreeDeListeRelationClasseMetier(System.Collections.Generic.IEnumerable<Guid> listeRelationClasseMetierId);
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.RelationNuple>> ObtenirListeRelationNuple(System.Collections.Generic.List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.RelationClasseMetierFiltree>> ObtenirListeRelationClasseMetierFiltree(System.Collections.Generic.List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
		[OperationContract] BusinessResult<System.Boolean> RelationClasseMetierFiltreeExisteSurRelationClasseMetier(Guid relationClasseMetierId);
		/// <summary>
		/// Finds the class by the perimeter and class code strings rather than by an id.
		/// </summary>
		[OperationContract] BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseParametree> ObtenirClasseParametree(string perimetre, string codeClasse, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId, bool estPourAdministration, bool utiliserVersionTest);
		[OperationContract] BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeDefinition> ObtenirDonneeDefinitionPourDonneeDefinitionId(Guid donneeDefinitionId, IEnumerable<Guid> listePerimetreAutoriseId, Guid perimetreVersionId, Guid? versionId);
		/// <summary>
		/// The ids come as a HashSet, so each id appears at most once in the request.
		/// </summary>
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeDefinition>> ObtenirListeDonneeDefinitionPourDonneeDefinitionId(HashSet<Guid> listeDonneeDefinitionId, System.Boolean estRenseignerExpressionMetier, System.Boolean estRenseignerSurcharge, IEnumerable<Guid> listePerimetreAutoriseId, Guid perimetreVersionId, Guid? versionId);
		/// <summary>
		/// A dictionary keyed by VersionParametrage crosses WCF as a list of key/value pairs. It is
		/// rebuilt on receipt with that type's equality, so two equal keys would clash.
		/// </summary>
		[OperationContract] BusinessResult<System.Collections.Generic.Dictionary<VersionParametrage, Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeDefinition>> ObtenirListeDonneeDefinitionVersionneePourDonneeDefinitionId(Guid donneeDefinitionId, IEnumerable<Guid> listePerimetreAutoriseId, Guid perimetreVersionId);
		/// <summary>
		/// Takes the same FiltreDonneeDefinition and perimeter list as
		/// ObtenirListeDonneeDefinitionParPage, so a count and its pages can share one filter.
		/// </summary>
		[OperationContract] BusinessResult<System.Int32> ObtenirNombreDonneeDefinition(Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition filtre, System.Collections.Generic.List<Guid> listePerimetreId, Guid perimetreVersionId);
		/// <summary>
		/// A page is given by a nullable starting definition id and an element count, not by a page
		/// number.
		/// </summary>
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeDefinition>> ObtenirListeDonneeDefinitionParPage(Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition filtre, System.Collections.Generic.List<Guid> listePerimetreId, Guid? donneeDefinitionIdDebut, System.Int32 nombreElement, Guid perimetreVersionId);
		[OperationContract] BusinessResult AjouterDonneeDefinition(Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeDefinition donneeDefinition, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId);
		[OperationContract] BusinessResult ModifierDonneeDefinition(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParametreModifierDonneeDefinition parametre);
		/// <summary>
		/// Returns a list of Guid rather than a flag. SupprimerListeDonneeDefinition is a separate
		/// call without a perimeter version id, so checking and removing take two round trips.
		/// </summary>
		[OperationContract] BusinessResult<System.Collections.Generic.List<Guid>> VerifierSuppressionListeDonneeDefinition(System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeDefinition> listeDonneeDefinition, Guid perimetreVersionId);
		[OperationContract] BusinessResult SupprimerListeDonneeDefinition(System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeDefinition> listeDonneeDefinition);
		[OperationContract] BusinessResult AjouterSurchargeDonneeDefinition(Lanlavik.Compta.Common.ApplicationParametree.Administrer.SurchargeDonneeDefinition surchargeDonneeDefinition);
		[OperationContract] BusinessResult ModifierSurchargeDonneeDefinition(Lanlavik.Compta.Common.ApplicationParametree.Administrer.SurchargeDonneeDefinition surchargeDonneeDefinition);
		/// <summary>
		/// Looks up by relation name plus one id that may name either a class or a nuple, within a
		/// single perimeter.
		/// </summary>
		[OperationContract] BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ClasseLie> ObtenirRelationPourClasseOuNupleIdEtCodeRelation(string nomRelation, Guid classeOuNupleId, Guid perimetreId, Guid perimetreVersionId, Guid? versionId);
		[OperationContract] BusinessResult<System.Boolean> VerifierDonneeDefinitionUtilisantClasseMetier(Guid classeMetierId, Guid perimetreVersionId, Guid? versionId);
		[OperationContract] BusinessResult<System.Boolean> VerifierClasseMetierUtiliseeDansEcran(Guid classeMetierId, Guid perimetreVersionId, Guid? versionId);
		[OperationContract] BusinessResult<System.Boolean> VerifierDonneeDefinitionUtilisantNuple(Guid nupleId, Guid perimetreVersionId, Guid? versionId);
		/// <summary>
		/// classeMetierId and nupleId are both nullable, so a caller can send either one, both or
		/// neither alongside the code.
		/// </summary>
		[OperationContract] BusinessResult<System.Boolean> VerifierDonneeDefinitionDoublon(Guid donneeDefinitionId, Guid? classeMetierId, Guid? nupleId, string codeMetier, Guid perimetreId, Guid perimetreVersionId, Guid? versionId);
		[OperationContract] BusinessResult<System.Collections.Generic.List<Guid>> ObtenirListeDonneeDefinitionIdDansNupleValorise(IEnumerable<Guid> listeDonneeDefinitionId, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
		[OperationContract] BusinessResult<System.Collections.Generic.List<System.String>> ObtenirListeModificateur(Guid perimetreId);
		/// <summary>
		/// Unlike the other saves here, this returns a Dictionary&lt;Guid, string&gt; with the
		/// three lists. classeMetierId and donneeDefinitionId are nullable. typeDonnee is an enum,
		/// and WCF sends enums by member name, so a member unknown to one side fails
		/// deserialization.
		/// </summary>
		[OperationContract] BusinessResult<System.Collections.Generic.Dictionary<Guid, string>> EnregistrerListeDonneeCalculeeParametrage(EnumTypeDonnee typeDonnee, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeCalculeeParametrage> listeDonneeCalculeeParametrageAjout, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeCalculeeParametrage> listeDonneeCalculeeParametrageModification, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeCalculeeParametrage> listeDonneeCalculeeParametrageSuppression, Guid? classeMetierId, Guid? donneeDefinitionId, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId);
		/// <summary>
		/// Same shape as EnregistrerListeDonneeCalculeeParametrage, but over
		/// DonneeSaisieParametrage items.
		/// </summary>
		[OperationContract] BusinessResult<System.Collections.Generic.Dictionary<Guid, string>> EnregistrerListeDonneeSaisieParametrage(EnumTypeDonnee typeDonnee, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage> listeDonneeSaisieParametrageAjout, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage> listeDonneeSaisieParametrageModification, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage> listeDonneeSaisieParametrageSuppression, Guid? classeMetierId, Guid? donneeDefinitionId, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId);
		[OperationContract] BusinessResult<System.Collections.Generic.List<Guid>> ObtenirListeDonneeFormuleIdPourElementReferenceId(Guid elementReferenceId, Guid perimetreVersionId, Guid? versionId);
		/// <summary>
		/// The parameter names start with a capital letter. Because WCF uses them as message
		/// element names, that spelling is part of the contract.
		/// </summary>
		[OperationContract] BusinessResult EnregistrerListeInstanceNuple(System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Commun.InstanceNuple> ListeInstanceNupleAjout, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Commun.InstanceNuple> ListeInstanceNupleModif, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Commun.InstanceNuple> ListeInstanceNupleSuppr);
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.InstanceNuple>> ObtenirListeInstanceNupleAvecValeur(Guid nupleId, Guid perimetreVersionId, Guid? versionId);
		/// <summary>
		/// Maps one relation id to a single Guid, with no perimeter or version argument.
		/// </summary>
		[OperationContract] BusinessResult<Guid> ObtenirNupleIdPourRelationNupleId(Guid relationNupleId);
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DescriptionDependanceFormule>> ObtenirListeDonneeFormuleDependance(IEnumerable<Guid> listeDonneeFormuleId, Guid perimetreVersionId, Guid? versionId);
		[OperationContract] BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.RelationClasseMetierPourUtilisation> ObtenirRelationClasseMetier(Guid relationClasseMetierId, Guid perimetreVersionId, Guid? versionId);
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.CleRelation>> ObtenirListeCleRelation(Guid perimetreVersionId, Guid? versionId);
		/// <summary>
		/// One id that may name either a data definition or a nuple relation.
		/// </summary>
		[OperationContract] BusinessResult<System.Boolean> VerifierDonneeOuRelationNupleCleRelative(Guid donneeDefinitionOuRelationNupleId, Guid perimetreVersionId, Guid? versionId);
		[OperationContract] BusinessResult EnregistrerListeCleRelation(System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.CleRelation> listeCleRelationAjoutees, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.CleRelation> listeCleRelationModifiees, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.CleRelation> listeCleRelationSupprimees, Guid perimetreVersionId);
		/// <summary>
		/// This and the next operation each take an IEnumerable of ids and return a list of Guid.
		/// One works on data-definition ids, the other on nuple-relation ids.
		/// </summary>
		[OperationContract] BusinessResult<System.Collections.Generic.List<Guid>> ObtenirListeDonneeDefinitionIdDansCleRelation(IEnumerable<Guid> listeDonneeDefinitionId, Guid perimetreVersionId, Guid? versionId);
		[OperationContract] BusinessResult<System.Collections.Generic.List<Guid>> ObtenirListeRelationNupleIdDansCleRelation(IEnumerable<Guid> listeRelationNupleId, Guid perimetreVersionId, Guid? versionId);
		/// <summary>
		/// Takes no versionId, unlike most of the Verifier operations in this contract.
		/// </summary>
		[OperationContract] BusinessResult<System.Boolean> VerifierDonneeUtiliseeDansNupleAffichage(Guid donneeDefinitionId, Guid perimetreVersionId);
	}
}
