using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [ServiceContract]
    [StandardFaults]
    public interface IParametrerDonneesService : IServiceBase
    {
        /// <summary>
        /// Obtenir la liste des nuple a partir d'une liste de perimetre id et de la version
        /// </summary>
        /// <param name="listePerimetreId">liste des perimemtres</param>
        /// <param name="perimetreVersionId">Id du périmetre pour la version</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<Nuple>> ObtenirListeNuple(List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Obtenir la liste des id's des nuples valorisés (i.e. pour lequels existent une instance) à partir d'une liste de perimetre id et de la version
        /// </summary>
        /// <param name="perimetreVersionId">Périmetre ou se trouvent les données</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<Guid>> ObtenirListeNupleValoriseId(Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Enregistrer une liste de nuple
        /// </summary>
        /// <param name="listeNupleAjout">liste des nuple a ajouter</param>
        /// <param name="listeNupleModification">liste des nuple a modifier</param>
        /// <param name="listeNupleSuppression">liste des nuple a supprimer</param>
        /// <param name="listeRelationNupleAjout">liste des relationnupple a ajouter</param>
        /// <param name="listeRelationNupleModification">liste des relationnupple a  modifier</param>
        /// <param name="listeRelationNupleSuppression">liste des relationnupple a supprimer</param>
        /// <param name="listeNupleIdPourSuppressionParametrage">liste des nuple dont on supprime leur paramétrage</param>
        /// <param name="listePerimetreId">liste des référentiels</param>
        /// <param name="listeClasseMetierDonneeDefinitionAjout">liste des ClasseMetierDonneeDefinition à insérer</param>
        /// <param name="listeNupleDonneeDefinitionAjout">liste des donnes d'un élément à ajouter</param>
        /// <param name="listeDonneeDefinitionIdSuppression">liste des id des données à supprimer</param>
        /// <param name="perimetreVersionId">Identifiant du périmètre dans lequel se trouve les données</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult EnregistrerListeNuple(IList<Nuple> listeNupleAjout, IList<Nuple> listeNupleModification,
            IList<Nuple> listeNupleSuppression, IList<RelationNuple> listeRelationNupleAjout,
            IList<RelationNuple> listeRelationNupleModification, IList<RelationNuple> listeRelationNupleSuppression,
            List<Guid> listeNupleIdPourSuppressionParametrage, List<Guid> listePerimetreId, List<ClasseMetierDonneeDefinition> listeClasseMetierDonneeDefinitionAjout, List<NupleDonneeDefinition> listeNupleDonneeDefinitionAjout, List<Guid> listeDonneeDefinitionIdSuppression, Guid perimetreVersionId);
        /// <summary>
        /// Vérifie si le nuple en entrée est utilisé pour une valorisation (i.e. s'il a au moins une instance qui existe)
        /// </summary>
        /// <param name="nupleId">Identifiant du nuple à vérifier</param>
        /// <param name="perimetreVersionId">Identifiant du périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        [OperationContract]
        BusinessResult<bool> VerifierNupleValorise(Guid nupleId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Obtenir l'ordre colonne maximum qui a été utilisé pour un nuple id
        /// </summary>
        /// <param name="nupleId">identifiant du nuple</param>
        /// <param name="perimetreId">Perimetre au quel appartient le niveau enfant</param>
        /// <param name="perimetreVersionId">Identifiant du périmetre ou se trouvent les données</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<int> ObtenirOrdreColonneMaxPourNupleId(Guid nupleId, Guid perimetreId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Obtient la liste des objets classemetier en fonction de la liste de perimetre
        /// </summary>
        /// <returns>liste des objets classemetier</returns>
        [OperationContract]
        BusinessResult<List<ClasseMetier>> ObtenirListeClasseMetier(List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Enregistre la liste des classes métier
        /// </summary>
        /// <param name="parametres">Parametres de l'enregistrement (liste d'ajout, de modification, de suppression, obtenir liste d'erreur au lieu d'exception au premier problème)</param>
        [OperationContract]
        BusinessResult EnregistrerListeClasseMetier(ParametreEnregistrerClasseMetier parametres);
        /// <summary>
        /// Obtenir la liste des objets RelationClasseMetier selon la liste de perimetre normale
        /// </summary>
        /// <param name="listePerimetreId">liste des perimetres en base de donnée</param>
        /// <param name="perimetreVersionId">Id du périmetre pour la version</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<RelationClasseMetier>> ObtenirListeRelationClasseMetier(List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Obtenir la liste des <see cref="RelationClasseMetier"/> pour la classe métier enfant
        /// </summary>
        /// <param name="classeMetierId">id de la classe enfant</param>
        /// <param name="listePerimetreId">liste des perimetres</param>
        /// <param name="perimetreVersionId">Id du périmetre pour la version</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<RelationClasseMetier>> ObtenirListeRelationClasseMetierPourClasseMetierEnfant(Guid classeMetierId, List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Obtenir les dernières versions des relations de classe métier la version d'un niveau donnée
        /// </summary>
        /// <param name="listeRelationClasseMetierId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<RelationClasseMetier>> ObtenirDerniereVersionLivreeDeListeRelationClasseMetier(IEnumerable<Guid> listeRelationClasseMetierId);
        /// <summary>
        /// Obtenir la liste des objets RelationNuple selon la liste de perimetre normale
        /// </summary>
        /// <param name="listePerimetreId">liste des perimetres en base de donnée</param>
        /// <param name="perimetreVersionId">Id du périmetre pour la version</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<RelationNuple>> ObtenirListeRelationNuple(List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Obtenir la liste des objets RelationClasseMetierFiltree selon la liste de périmetre
        /// </summary>
        /// <param name="listePerimetreId">liste des périmètres</param>
        /// <param name="perimetreVersionId">Id du périmetre pour la version</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<RelationClasseMetierFiltree>> ObtenirListeRelationClasseMetierFiltree(List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Vérifier si un élement enfant possédant un RelationClasseMetierFiltree utilise des données de cet élément parent
        /// </summary>
        /// <param name="relationClasseMetierId">RelationClasseMetierId</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> RelationClasseMetierFiltreeExisteSurRelationClasseMetier(Guid relationClasseMetierId);

        /// <summary>
        /// Obtenir une classe paramétrée avec ou sans les enfants
        /// </summary>
        /// <param name="perimetre">périmètre où se situe la classe à récupérer</param>
        /// <param name="codeClasse">code de la classe à récupérer</param>
        /// <param name="listePerimetreId">liste des périmètres autorisés</param>
        /// <param name="perimetreVersionId">périmètre ou se trouve les données</param>
        /// <param name="versionId">verion</param>
        /// <param name="estPourAdministration">si l'appel provient de la partie administration ou utilisation delivrée</param>
        /// <param name="utiliserVersionTest">si l'on doit avoir la version de test</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<ClasseParametree> ObtenirClasseParametree(string perimetre, string codeClasse, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId, bool estPourAdministration, bool utiliserVersionTest);
        /// <summary>
        /// Obtenir une donnée définition pour une donnée définition id et la liste des perimetres autorisés
        /// </summary>
        /// <param name="donneeDefinitionId">id de la donnée</param>
        /// <param name="listePerimetreAutoriseId">liste des périmètres autorisés</param>
        /// <param name="perimetreVersionId">périmètre ou se trouve les données</param>
        /// <param name="versionId">verion</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<DonneeDefinition> ObtenirDonneeDefinitionPourDonneeDefinitionId(Guid donneeDefinitionId, IEnumerable<Guid> listePerimetreAutoriseId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Obtenir la liste des objets donnée définition pour une liste de donnée définition id et la liste des perimetres autorisés
        /// </summary>
        /// <param name="listeDonneeDefinitionId">liste des ids des données</param>
        /// <param name="estRenseignerExpressionMetier">Si les données doient contenir ExpressionMetier (Utilisé pour le calcul de valeur)</param>
        /// <param name="estRenseignerSurcharge">Si les données doient contenir Surcharge(Utilisé pour le calcul de valeur)</param>
        /// <param name="listePerimetreAutoriseId">liste des périmètres autorisés</param>
        /// <param name="perimetreVersionId">périmètre ou se trouve les données</param>
        /// <param name="versionId">verion</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<DonneeDefinition>> ObtenirListeDonneeDefinitionPourDonneeDefinitionId(HashSet<Guid> listeDonneeDefinitionId, bool estRenseignerExpressionMetier, bool estRenseignerSurcharge, IEnumerable<Guid> listePerimetreAutoriseId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Obtient la liste des données définitions et les objets lié dont il utilise des versions en test ou cloturées
        /// </summary>
        /// <param name="donneeDefinitionId">identifiant de la donnée à obtenir</param>
        /// <param name="listePerimetreAutoriseId">liste des périmètres autorisés</param>
        /// <param name="perimetreVersionId">Version du périmètre utilisée</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Dictionary<VersionParametrage, DonneeDefinition>> ObtenirListeDonneeDefinitionVersionneePourDonneeDefinitionId(Guid donneeDefinitionId, IEnumerable<Guid> listePerimetreAutoriseId, Guid perimetreVersionId);
        /// <summary>
        /// Obtenir le nombre de donnée définition trouvé selon le filtre en entré
        /// </summary>
        /// <param name="filtre">filtre</param>
        /// <param name="listePerimetreId">liste des périmètres autorisés</param>
        /// <param name="perimetreVersionId">périmètre ou se trouve les données</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<int> ObtenirNombreDonneeDefinition(FiltreDonneeDefinition filtre, List<Guid> listePerimetreId, Guid perimetreVersionId);
        /// <summary>
        /// Obtenir la liste des donnée définition selon une page en entrée contenant nbElement. Si le premier element est null on prend le premier de la base selon le filtre
        /// </summary>
        /// <param name="filtre">filtre de recherche</param>
        /// <param name="listePerimetreId">liste des périmètres autorisés</param>
        /// <param name="donneeDefinitionIdDebut">id de la donnée de début, null si début de page</param>
        /// <param name="nombreElement">nombre d'élement de la page</param>
        /// <param name="perimetreVersionId">périmètre ou se trouve les données</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<DonneeDefinition>> ObtenirListeDonneeDefinitionParPage(FiltreDonneeDefinition filtre, List<Guid> listePerimetreId, Guid? donneeDefinitionIdDebut, int nombreElement, Guid perimetreVersionId);
        /// <summary>
        /// Créer une nouvelle donnée
        /// </summary>
        /// <param name="donneeDefinition">Donnée à créer</param>
        /// <param name="listePerimetreId">liste des perimetres</param>
        /// <param name="perimetreVersionId">périmètre ou se trouve les données</param>
        [OperationContract]
        BusinessResult AjouterDonneeDefinition(DonneeDefinition donneeDefinition, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId);
        /// <summary>
        /// Modifier les propriétés indiques dans parametre de la donnée indiqué Dans parametre.<br/>
        /// Il est possible de modifier que certaines propriétés et non l'objet entier à cause de la gestion d'historique<br/>
        /// subtile que cela nous imposerait surtout au niveau de la saison (En effet même si certaines propriétés ont été cloturé en saison n,<br/>
        /// pour la saison n+1 , elle peuvent être recalculé ou modifié)
        /// </summary>
        /// <param name="parametre">Object à modifier</param>
        [OperationContract]
        BusinessResult ModifierDonneeDefinition(ParametreModifierDonneeDefinition parametre);
        /// <summary>
        /// Vérifie si les données en entrées peuvent être supprimées. dans le cas ou le package n'est pas null on remet la version a null
        /// </summary>
        /// <param name="listeDonneeDefinition">liste des donnee a supprimer</param>
        /// <param name="perimetreVersionId">périmètre ou se trouve les données</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<Guid>> VerifierSuppressionListeDonneeDefinition(List<DonneeDefinition> listeDonneeDefinition, Guid perimetreVersionId);
        /// <summary>
        /// Vérifie et supprime les données cliquées
        /// </summary>
        /// <param name="listeDonneeDefinition">liste des donnee a supprimer</param>
        [OperationContract]
        BusinessResult SupprimerListeDonneeDefinition(IList<DonneeDefinition> listeDonneeDefinition);

        /// <summary>
        /// Ajouter une donnée définition dans les surcharges
        /// </summary>
        /// <param name="surchargeDonneeDefinition"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult AjouterSurchargeDonneeDefinition(SurchargeDonneeDefinition surchargeDonneeDefinition);
        /// <summary>
        /// Vérifie et met a jour la donnée surchargé
        /// </summary>
        /// <param name="surchargeDonneeDefinition">surcharge données définition</param>
        [OperationContract]
        BusinessResult ModifierSurchargeDonneeDefinition(SurchargeDonneeDefinition surchargeDonneeDefinition);
        /// <summary>
        /// Obtenir la version de livraison la plus haute de la relation de la classe ou nuple dont on fonrnit l'identifiant
        /// </summary>
        /// <param name="nomRelation">nom de la relation (enum)</param>
        /// <param name="classeOuNupleId">Identifiant de la classe métier ou du nuple</param>
        /// <param name="perimetreId">Identifiant du périmètre ou se trouvent les données</param>
        /// <param name="perimetreVersionId">Identifiant du périmètre ou se trouvent les données</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<ClasseLie> ObtenirRelationPourClasseOuNupleIdEtCodeRelation(string nomRelation, Guid classeOuNupleId, Guid perimetreId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Vérifier si une ClasseMétier est utilisée
        /// Elle peut être utilisée par la donnée définition ou expression métier
        /// </summary>
        /// <param name="classeMetierId">Identifiant de la classe métier à vérifier</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> VerifierDonneeDefinitionUtilisantClasseMetier(Guid classeMetierId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Vérifier si une ClasseMétier est utilisée dans l'écran action
        /// </summary>
        /// <param name="classeMetierId">Classe métier id à vérifier</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        [OperationContract]
        BusinessResult<bool> VerifierClasseMetierUtiliseeDansEcran(Guid classeMetierId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Vérifier si une ClasseMétier est utilisée
        /// Elle peut être utilisée par la donnée définition ou expression métier ou la formule
        /// </summary>
        /// <param name="nupleId">Identifiant de la classe métier à vérifier</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> VerifierDonneeDefinitionUtilisantNuple(Guid nupleId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Verifie si la donne peut etre enregistré. Renvoi une excpetion si elle constitue un doublon
        /// </summary>
        /// <param name="donneeDefinitionId">identifiant de la donnée</param>
        /// <param name="classeMetierId">identifiant de la classemétier</param>
        /// <param name="nupleId">identifiant du nuple</param>
        /// <param name="codeMetier">CodeMetier de la donnée a vérifier</param>
        /// <param name="perimetreId">identifiant du périmetre de la donnée</param>
        /// <param name="perimetreVersionId">identifiant du périmètre ou la donnée est enregistré</param>
        /// <param name="versionId">version</param>
        [OperationContract]
        BusinessResult<bool> VerifierDonneeDefinitionDoublon(Guid donneeDefinitionId, Guid? classeMetierId, Guid? nupleId, string codeMetier, Guid perimetreId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Vérifie dans la liste des données en entrée lesquelles sont utilisées dans un nuple valorisé
        /// </summary>
        /// <param name="listeDonneeDefinitionId">liste des données à vérifier</param>
        /// <param name="listePerimetreId">liste des perimetres autorisés</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        /// <returns>liste des données de listeDonneeDefinitionId utilisee dans le nuple</returns>
        [OperationContract]
        BusinessResult<List<Guid>> ObtenirListeDonneeDefinitionIdDansNupleValorise(IEnumerable<Guid> listeDonneeDefinitionId, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Obtenir la liste des modificateurs d'une expression métier
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<string>> ObtenirListeModificateur(Guid perimetreId);
        /// <summary>
        /// Enregistrer la liste des données calculées
        /// </summary>
        /// <param name="typeDonnee">Type des données paramétrées</param>
        /// <param name="listeDonneeCalculeeParametrageAjout">liste des données a ajouter</param>
        /// <param name="listeDonneeCalculeeParametrageModification">Liste des données à modifier</param>
        /// <param name="listeDonneeCalculeeParametrageSuppression">Liste des données à supprimer</param>
        /// <param name="classeMetierId">Identifiant de la classe métier (exclusif avec nupleId)</param>
        /// <param name="donneeDefinitionId">Identifiant de la donnée métier</param>
        /// <param name="listePerimetreId">liste des périmètres des données</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <returns>Dictionnaire des opérations impossibles (id du paramétrage + raison) avec l'identifiant du paramétrage comme clé. Un paramétrage ne figure pas dans le dictionnaire si l'opération s'est passée avec succès</returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, string>> EnregistrerListeDonneeCalculeeParametrage(EnumTypeDonnee typeDonnee, List<DonneeCalculeeParametrage> listeDonneeCalculeeParametrageAjout, List<DonneeCalculeeParametrage> listeDonneeCalculeeParametrageModification, List<DonneeCalculeeParametrage> listeDonneeCalculeeParametrageSuppression, Guid? classeMetierId, Guid? donneeDefinitionId, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId);
        /// <summary>
        /// Enregistrer la liste des données saisies
        /// </summary>
        /// <param name="typeDonnee">Type des données paramétrées</param>
        /// <param name="listeDonneeSaisieParametrageAjout">liste des données a ajouter</param>
        /// <param name="listeDonneeSaisieParametrageModification">liste des données a modifier</param>
        /// <param name="listeDonneeSaisieParametrageSuppression">Liste des données à supprimer</param>
        /// <param name="classeMetierId">Identifiant de la classe métier (exclusif avec nupleId)</param>
        /// <param name="donneeDefinitionId">identifiant de la données </param>
        /// <param name="listePerimetreId">liste des périmètres des données</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <returns>Dictionnaire des opérations impossibles (id du paramétrage + raison) avec l'identifiant du paramétrage comme clé</returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, string>> EnregistrerListeDonneeSaisieParametrage(EnumTypeDonnee typeDonnee, List<DonneeSaisieParametrage> listeDonneeSaisieParametrageAjout, List<DonneeSaisieParametrage> listeDonneeSaisieParametrageModification, List<DonneeSaisieParametrage> listeDonneeSaisieParametrageSuppression, Guid? classeMetierId, Guid? donneeDefinitionId, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId);
        /// <summary>
        /// Obtenir l'identifiant des données utilisant cette formule pour le référentiel et version visée
        /// </summary>
        /// <param name="elementReferenceId">Identifiant de la classe métier ou du nuple</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        /// <returns>la liste des identifiants des données utilisant cette formule</returns>
        [OperationContract]
        BusinessResult<List<Guid>> ObtenirListeDonneeFormuleIdPourElementReferenceId(Guid elementReferenceId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Enregistrer la liste des instances nuples
        /// </summary>
        /// <param name="ListeInstanceNupleAjout">liste d'ajout</param>
        /// <param name="ListeInstanceNupleModif">liste des instances nuples a modifier</param>
        /// <param name="ListeInstanceNupleSuppr">liste des instances nuples a supprimer</param>
        [OperationContract]
        BusinessResult EnregistrerListeInstanceNuple(IList<InstanceNuple> ListeInstanceNupleAjout, IList<InstanceNuple> ListeInstanceNupleModif, IList<InstanceNuple> ListeInstanceNupleSuppr);
        /// <summary>
        /// Obtenir la liste des instances d'un nuple avec tous les enfants
        /// </summary>
        /// <param name="nupleId">identifiant du nuple</param>
        /// <param name="perimetreVersionId">version du périmètre</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<InstanceNuple>> ObtenirListeInstanceNupleAvecValeur(Guid nupleId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Obtenir l'id du nuple parent pour une relation Nuple
        /// </summary>
        /// <param name="relationNupleId">Identifiant de la relation nuple en entrée</param>
        /// <returns>Identifiant du nuple parent</returns>
        [OperationContract]
        BusinessResult<Guid> ObtenirNupleIdPourRelationNupleId(Guid relationNupleId);

        /// <summary>
        /// Obtenir la liste des données et éléments paramétré dont dépend les données définitions indiquées
        /// </summary>
        /// <param name="listeDonneeFormuleId">liste des id de données à vérifier</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<DescriptionDependanceFormule>> ObtenirListeDonneeFormuleDependance(IEnumerable<Guid> listeDonneeFormuleId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Obtenir une relation classe métier pour utilisation,
        /// fournit uniquement les propriétés nécessaires pour l'utiliser
        /// </summary>
        /// <param name="relationClasseMetierId">Identifiant de la relation de classemétier</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<RelationClasseMetierPourUtilisation> ObtenirRelationClasseMetier(Guid relationClasseMetierId, Guid perimetreVersionId, Guid? versionId);

        /// <summary>
        /// Obtenir la liste des clé relation
        /// </summary>
        /// <param name="perimetreVersionId">perimetre ou se trouvent les données à récupérer</param>
        /// <param name="versionId">version</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<CleRelation>> ObtenirListeCleRelation(Guid perimetreVersionId, Guid? versionId);

        /// <summary>
        /// Vérifier si une donnée ou handler de nuple est impliqué dans une cle relation
        /// </summary>
        /// <param name="donneeDefinitionOuRelationNupleId">identifiant de la donnée définition ou relationnuple</param>
        /// <param name="perimetreVersionId">identifiant du périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        [OperationContract]
        BusinessResult<bool> VerifierDonneeOuRelationNupleCleRelative(Guid donneeDefinitionOuRelationNupleId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Enregistrer une liste des cle relation
        /// </summary>
        /// <param name="listeCleRelationAjoutees">cle relation ajout</param>
        /// <param name="listeCleRelationModifiees">cle relation Modifiee</param>
        /// <param name="listeCleRelationSupprimees">cle relation supprimee</param>
        /// <param name="perimetreVersionId">perimetre version</param>
        [OperationContract]
        BusinessResult EnregistrerListeCleRelation(List<CleRelation> listeCleRelationAjoutees, List<CleRelation> listeCleRelationModifiees, List<CleRelation> listeCleRelationSupprimees, Guid perimetreVersionId);
        /// <summary>
        /// Obtenir dans la liste des données en entrée lesquelles sont utilisées dans une cle de relation
        /// </summary>
        /// <param name="listeDonneeDefinitionId">liste des données à vérifier</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <param name="versionId">version</param>
        /// <returns>liste des données de listeDonneeDefinitionId utilisee dans le nuple</returns>
        [OperationContract]
        BusinessResult<List<Guid>> ObtenirListeDonneeDefinitionIdDansCleRelation(IEnumerable<Guid> listeDonneeDefinitionId, Guid perimetreVersionId, Guid? versionId);
        /// <summary>
        /// Obtenir dans la liste des RelationNuples en entrée lesquelles sont utilisées dans une cle de relation
        /// </summary>
        /// <param name="listeRelationNupleId">liste des relationNuple à vérifier</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les relationNuple</param>
        /// <param name="versionId">version</param>
        /// <returns>liste des relationNupleId de listeRelationNupleId utilisees dans le nuple</returns>
        [OperationContract]
        BusinessResult<List<Guid>> ObtenirListeRelationNupleIdDansCleRelation(IEnumerable<Guid> listeRelationNupleId, Guid perimetreVersionId, Guid? versionId);

        /// <summary>
        /// Verifier que la donnée définition n'est pas utilisée dans un nuple d'affichage
        /// </summary>
        /// <param name="donneeDefinitionId">identifiant de la donnée </param>
        /// <param name="perimetreVersionId">identifiant du périmètre des données</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> VerifierDonneeUtiliseeDansNupleAffichage(Guid donneeDefinitionId, Guid perimetreVersionId);
    }
}
