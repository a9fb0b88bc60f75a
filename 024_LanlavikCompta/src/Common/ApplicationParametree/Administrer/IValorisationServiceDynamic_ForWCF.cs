/*
 * Declares the WCF contract exposed as IValorisationService, which reads and saves the values held
 * by nuples. Reads return nuple data-definition links, value orders, instance rows, simple data
 * definitions and nuple displays, each wrapped in BusinessResult<T>. One save writes instances,
 * values, links, orders and rows in a single message. A second save takes a parameter object for
 * nuple displays. The remaining operations check existence or return a flag.
 */
using Lanlavik.Data;
using System;
using System.ServiceModel;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ServiceModel;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	[ServiceContract(Name="IValorisationService")]
	[StandardFaults]
	public interface IValorisationServiceDynamic_ForWCF
	{
		/// <summary>
		/// Takes only a nuple id and a perimeter list, with no perimeter version or versionId,
		/// unlike the other reads in this contract.
		/// </summary>
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.NupleDonneeDefinition>> ObtenirListeNupleDonneeDefinition(Guid nupleId, System.Collections.Generic.List<Guid> listePerimetreId);
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeDefinitionDansNuple>> ObtenirListeDonneeDefinitionDansNuplePourNupleId(Guid nupleId, Guid perimetreVersionId, Guid? versionId);
		/// <summary>
		/// Filters a list of nuple ids and returns ids, not nuple objects.
		/// </summary>
		[OperationContract] BusinessResult<System.Collections.Generic.List<Guid>> ObtenirListeNupleIdPossedantDonneePourListeNupleId(List<Guid> listeNupleId, Guid perimetreVersionId, Guid? versionId);
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.OrdreValeurNuple>> ObtenirListeOrdreValeurNuple(Guid nupleId, System.Collections.Generic.List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
		/// <summary>
		/// Fifteen IList arguments carry add, change and removal sets for five kinds of item:
		/// InstanceNuple, DonneeValeurInstanceNuple, NupleDonneeDefinition, OrdreValeurNuple and
		/// LigneInstanceNuple. Within each kind the three lists share one type, so an add list
		/// passed where a change list belongs still compiles. Each list is sent as its own element
		/// named after its parameter.
		/// </summary>
		[OperationContract] BusinessResult EnregistrerListeNupleValeur(System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Commun.InstanceNuple> ListeInstanceNupleAjout, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Commun.InstanceNuple> ListeInstanceNupleModif, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Commun.InstanceNuple> ListeInstanceNupleSuppr, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeValeurInstanceNuple> ListeDonneeValeurInstanceNupleAjout, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeValeurInstanceNuple> ListeDonneeValeurInstanceNupleModif, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeValeurInstanceNuple> ListeDonneeValeurInstanceNupleSuppr, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.NupleDonneeDefinition> ListeNupleDonneeDefinitionAjout, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.NupleDonneeDefinition> ListeNupleDonneeDefinitionModif, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.NupleDonneeDefinition> ListeNupleDonneeDefinitionSuppr, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.OrdreValeurNuple> ListeOrdreValeurNupleAjout, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.OrdreValeurNuple> ListeOrdreValeurNupleModif, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.OrdreValeurNuple> ListeOrdreValeurNupleSuppr, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.LigneInstanceNuple> listeLigneInstanceNupleAjout, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.LigneInstanceNuple> listeLigneInstanceNupleModif, System.Collections.Generic.IList<Lanlavik.Compta.Common.ApplicationParametree.Administrer.LigneInstanceNuple> listeLigneInstanceNupleSuppr, Guid perimetreVersionId);
		/// <summary>
		/// Returns a wrapped Boolean for one nuple under one perimeter version.
		/// </summary>
		[OperationContract] BusinessResult<Boolean> VerifierValorisationNuplePourPlanComptableAgricole(Guid nupleId, Guid perimetreVersionId, Guid? versionId);
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.LigneInstanceNuple>> ObtenirListeLigneInstanceNuple(Guid nupleId, Guid perimetreVersionId, Guid? versionId);
		/// <summary>
		/// This and the next read return DonneeDefinitionSimple lists, one for a business class and
		/// one for a nuple, each scoped by a perimeter list.
		/// </summary>
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeDefinitionSimple>> ObtenirListeDonneeDefinitionSimplePourClasseMetierId(Guid classeMetierId, System.Collections.Generic.List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeDefinitionSimple>> ObtenirListeDonneeDefinitionSimplePourNupleId(Guid nupleId, System.Collections.Generic.List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
		/// <summary>
		/// The single-definition form of the two reads above, found by id without a perimeter list.
		/// </summary>
		[OperationContract] BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeDefinitionSimple> ObtenirDonneeDefinitionSimple(Guid donneeDefinitionId, Guid perimetreVersionId, Guid? versionId);
		/// <summary>
		/// The perimeter list is passed here as listePerimetreAutoriseId. The matching save below
		/// takes a ParametreEnregistrerListeNupleAffichage object instead.
		/// </summary>
		[OperationContract] BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.NupleAffichage>> ObtenirListeNupleAffichage(System.Collections.Generic.List<Guid> listePerimetreAutoriseId, Guid perimetreVersionId, Guid? versionId);
		[OperationContract] BusinessResult EnregistrerListeNupleAffichage(Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParametreEnregistrerListeNupleAffichage parametres);
		/// <summary>
		/// Takes the labels as an IEnumerable&lt;string&gt; with an EnumTypeElement, and returns a
		/// list of strings.
		/// </summary>
		[OperationContract] BusinessResult<System.Collections.Generic.List<System.String>> VerifierListeNupleAffichageExistePourLibelle(IEnumerable<string> listeLibelle, EnumTypeElement typeListe, IEnumerable<System.Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
		/// <summary>
		/// This and the next operation check nuple displays for existence, one by business-class id
		/// and one by nuple id, each returning a wrapped Boolean.
		/// </summary>
		[OperationContract] BusinessResult<System.Boolean> NupleAffichageClasseMetierIdExiste(Guid classeMetierId, Guid perimetreVersionId, Guid? versionId);
		[OperationContract] BusinessResult<System.Boolean> NupleAffichageNupleIdExiste(Guid nupleId, Guid perimetreVersionId, Guid? versionId);
	}
}
