using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Service pour la page de valorisation
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IValorisationService : IServiceBase
    {
        /// <summary>
        /// Obtenir les données définitions qui contienent le nuple
        /// </summary>
        /// <param name="nupleId">Identifiant du nuple</param>
        /// <param name="listePerimetreId">liste des perimetres autorisées</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<NupleDonneeDefinition>> ObtenirListeNupleDonneeDefinition(Guid nupleId, List<Guid> listePerimetreId);
        /// <summary>
        /// Obtenir la liste des données dans le nuple
        /// </summary>
        /// <param name="nupleId">Identifiant du nuple à obtenir</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<DonneeDefinitionDansNuple>> ObtenirListeDonneeDefinitionDansNuplePourNupleId(Guid nupleId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Obtenir la liste des nupleId possédant une des données de listeNupleIdATrouver
        /// </summary>
        /// <param name="listeNupleId">liste des identifiant des nuples qui on une données a rechercher</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<Guid>> ObtenirListeNupleIdPossedantDonneePourListeNupleId(List<Guid> listeNupleId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Obtenir la liste des ordres des données dans le nuple valorise récupéré grace à l'instance
        /// </summary>
        /// <param name="nupleId">Identifiant de l'instance nuple</param>
        /// <param name="listePerimetreId">liste des périmètres</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<OrdreValeurNuple>> ObtenirListeOrdreValeurNuple(Guid nupleId, List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Enregistrer une liste de nuple valeur
        /// </summary>
        /// <param name="ListeInstanceNupleAjout">liste d'ajout</param>
        /// <param name="ListeInstanceNupleModif">liste des instances nuples a modifier</param>
        /// <param name="ListeInstanceNupleSuppr">liste des instances nuples a supprimer</param>
        /// <param name="ListeDonneeValeurInstanceNupleAjout">liste des valeurs de l'instance à ajouter</param>
        /// <param name="ListeDonneeValeurInstanceNupleModif">liste des valeurs de l'instance à modifier</param>
        /// <param name="ListeDonneeValeurInstanceNupleSuppr">liste des valeurs de l'instance à supprimer</param>
        /// <param name="ListeNupleDonneeDefinitionAjout">liste des nuples à ajouter</param>
        /// <param name="ListeNupleDonneeDefinitionModif">liste des nuples à modifier</param>
        /// <param name="ListeNupleDonneeDefinitionSuppr">liste des nuples à supprimer</param>
        /// <param name="ListeOrdreValeurNupleAjout">Liste des ordres des valeurs à ajouter</param>
        /// <param name="ListeOrdreValeurNupleModif">Liste des ordres des valeurs à modifier</param>
        /// <param name="ListeOrdreValeurNupleSuppr">Liste des ordres des valeurs à supprimer</param>
        /// <param name="listeLigneInstanceNupleAjout">liste des lignes d'instance à ajouter</param>
        /// <param name="listeLigneInstanceNupleModif">liste des lignes d'instance à modifier</param>
        /// <param name="listeLigneInstanceNupleSuppr">liste des lignes d'instance à supprimer</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        [OperationContract]
        BusinessResult EnregistrerListeNupleValeur(IList<InstanceNuple> ListeInstanceNupleAjout, IList<InstanceNuple> ListeInstanceNupleModif, IList<InstanceNuple> ListeInstanceNupleSuppr, IList<DonneeValeurInstanceNuple> ListeDonneeValeurInstanceNupleAjout, IList<DonneeValeurInstanceNuple> ListeDonneeValeurInstanceNupleModif, IList<DonneeValeurInstanceNuple> ListeDonneeValeurInstanceNupleSuppr, IList<NupleDonneeDefinition> ListeNupleDonneeDefinitionAjout, IList<NupleDonneeDefinition> ListeNupleDonneeDefinitionModif, IList<NupleDonneeDefinition> ListeNupleDonneeDefinitionSuppr, IList<OrdreValeurNuple> ListeOrdreValeurNupleAjout, IList<OrdreValeurNuple> ListeOrdreValeurNupleModif, IList<OrdreValeurNuple> ListeOrdreValeurNupleSuppr, IList<LigneInstanceNuple> listeLigneInstanceNupleAjout, IList<LigneInstanceNuple> listeLigneInstanceNupleModif, IList<LigneInstanceNuple> listeLigneInstanceNupleSuppr, Guid perimetreVersionId);
        /// <summary>
        /// Vérifier si une valorisation existe pour le plan comptable agricole
        /// </summary>
        /// <param name="nupleId">Identifiant du plan comptable agricole</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> VerifierValorisationNuplePourPlanComptableAgricole(Guid nupleId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Obtenir la liste des lignes pour un nuple donnée ainsi que la formule valorisée ou null si la formule n'est pas valoriser
        /// </summary>
        /// <param name="nupleId">identifiant du nuple</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<LigneInstanceNuple>> ObtenirListeLigneInstanceNuple(Guid nupleId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Obtenir la liste des donnees definitions simples appartenant a une classeMetier en entree
        /// </summary>
        /// <param name="classeMetierId">Identifiant de la classe métier a obtenir</param>
        /// <param name="listePerimetreId">listes des périmètres de la recherche</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<DonneeDefinitionSimple>> ObtenirListeDonneeDefinitionSimplePourClasseMetierId(Guid classeMetierId, List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Obtenir la liste des données d'un nuple passé en paramètre
        /// </summary>
        /// <param name="nupleId">Identifiant du nuple a récupéré</param>
        /// <param name="listePerimetreId">Liste des périmètres autorisées</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
		[OperationContract]
        BusinessResult<List<DonneeDefinitionSimple>> ObtenirListeDonneeDefinitionSimplePourNupleId(Guid nupleId, List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Obtenir la donnée définition simple qui corresspond à la donnée en entrée
        /// </summary>
        /// <param name="donneeDefinitionId">identifiant de la donnée à obtenir</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<DonneeDefinitionSimple> ObtenirDonneeDefinitionSimple(Guid donneeDefinitionId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Obtenir la liste des nuple à affcher
        /// </summary>
        /// <param name="listePerimetreAutoriseId">Liste des périmètres autorisés à accéder</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<NupleAffichage>> ObtenirListeNupleAffichage(List<Guid> listePerimetreAutoriseId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Mettre à jour les éléments de la liste des Nuple à afficher
        /// </summary>
        /// <param name="parametres">Parametres contenant les propriété à mettre à jour</param>
        [OperationContract]
        BusinessResult EnregistrerListeNupleAffichage(ParametreEnregistrerListeNupleAffichage parametres);
        /// <summary>
        /// Vérifier si le libelle des nupleAffichage en entrée existent dans la liste des nupleAffichage validés
        /// </summary>
        /// <param name="listeLibelle">Libelle des nuplesAffichage à vérifier</param>
        /// <param name="typeListe">type de la liste <see cref="EnumTypeElement"/></param>
        /// <param name="listePerimetreId">liste des perimetres</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        /// <returns>Les libelles dupliqués avec code de messages</returns>
        [OperationContract]
        BusinessResult<List<String>> VerifierListeNupleAffichageExistePourLibelle(IEnumerable<String> listeLibelle, EnumTypeElement typeListe, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Vérifier si le classeMetierId passé en paramètre est utilisé dans NupleAffichage pour une valorisation
        /// </summary>
        /// <param name="classeMetierId">identifiant de la classe à vérifier</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> NupleAffichageClasseMetierIdExiste(Guid classeMetierId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Vérifier si le nupleId passé en paramètre est utilisé dans NupleAffichage pour une valorisation
        /// </summary>
        /// <param name="nupleId">Identifiant de la classe métier à vérifier</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        [OperationContract]
        BusinessResult<bool> NupleAffichageNupleIdExiste(Guid nupleId, Guid perimetreVersionId, Guid? versionId);
    }
}
