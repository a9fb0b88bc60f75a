using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>Contrat pour les méthodes liées aux Feuilles de travail</summary>
    [System.ServiceModel.ServiceContract(Name = "IParamFeuilTrvService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IParamFeuilTrvServiceDynamic_ForWCF
    {
        /// <summary>
        /// Charger liste des id fonctionnel uniques, orphelins et de dimensionalité 1
        /// </summary>
        /// <returns>BusinessResult avec la liste des feuilles de travail concernés</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<List<FeuilTrvEdiInfoCle>> ChargerParamFeuilTrvEdiCritereAbsent();

        /// <summary>
        /// Charger liste des feuilles de travails ne correspondant pas à leur id fonctionnel
        /// </summary>
        /// <returns> BusinessResult contenant la liste des feuilles</returns>        
        [System.ServiceModel.OperationContract]
        BusinessResult<List<FeuilleTravail>> ChargerParamFTAvecCodeEnDoublon();

        /// <summary> 
        /// Charger liste des feuilles de travail présentes plusieurs fois en production (idfonctionnel)
        /// </summary>
        /// <returns> Liste des feuilles</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<List<FeuilleTravail>> ChargerParamFTAvecIdFoncEnDoublon();

        /// <summary>
        /// Chargement d'une feuille de travail complete à partir de son id et son domaine
        /// </summary>
        /// <param name="feuilleTravailId">l'id de la feuille</param>
        /// <param name="domaineId">Id du domaine de la feuille</param>
        /// <param name="domaineActivationId">Id du domaine de l'activation actuel de la Feuille</param>
        /// <returns>Objet feuille de travail</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<FeuilleTravail> ChargerFeuilleTravailComplete(Guid feuilleTravailId, int domaineId, int domaineActivationId);

        /// <summary>
        ///  Service qui sélection la liste des feuilles de travail de production (avec contenu) en fonction du périmètre de rattachement
        /// </summary>
        /// <param name="firstKey">Première page du périmètre de rattachement</param>
        /// <param name="perimetreUtilisateurCourant">Identifiant du périmètre utilisateur courant</param>
        /// <param name="gererContenuClasseur"> Gérer ou non le chargement du contenu du classeur.</param>
        /// <returns>Liste des feuilles de travail de production</returns>
        [System.ServiceModel.OperationContract]
        PaginatedBusinessResult<Guid?, List<FeuilleTravail>> ChargerListeFeuilleTravailParPerimetreRattachementParPage(Guid? firstKey, Guid perimetreUtilisateurCourant, bool gererContenuClasseur);

        /// <summary>
        /// Service permet de charger le classeur avec les valeurs dictionnaire résoluent.
        /// </summary>
        /// <param name="feuilleDomaineId">Task Id</param>
        /// <param name="feuilleId">Identifiant feuille de travail</param>
        /// <param name="versionId">Identifiant version</param>
        /// <returns>Le Task course</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<byte[]> ChargerClasseur(int feuilleDomaineId, Guid feuilleId, Guid versionId);

        /// <summary>
        /// Service qui sélection la liste des feuilles de travail de version production (avec contenu) 
        /// </summary>
        /// <param name="firstKey">FirstKey Id du 1er FemFeuilleTravailEnTete récupéré</param>
        /// <param name="perimetreUtilisateurCourant">PerimetreUtilisateurCourant Périmètre de l'utilisateur</param>
        /// <returns>Liste des feuilles de travail de production</returns>
        [System.ServiceModel.OperationContract]
        PaginatedBusinessResult<Guid?, List<FeuilleTravail>> ChargerListeFeuilTrvVersionProductionParPage(Guid? firstKey, Guid perimetreUtilisateurCourant);

        /// <summary> 
        /// Charger la liste des feuilles de travail en production suivant un périmètre utilisateur et une liste d'id fonctionnel de feuille donnée
        /// </summary>
        /// <param name="firstKey">Première page du périmètre de rattachement</param>
        /// <param name="perimetreUtilisateurCourant">Perimètre utilisateur</param>
        /// <param name="listeIdFonctionnelFeuilTrv">Liste des id fonctionnel des feuilles en production</param>
        /// <returns> Liste des feuilles </returns>
        [System.ServiceModel.OperationContract]
        PaginatedBusinessResult<Guid?, List<FeuilleTravail>> ChargerListeFeuilleTravailParPerimetreEtListIdFonctionnelParPage(Guid? firstKey, Guid perimetreUtilisateurCourant, List<Guid> listeIdFonctionnelFeuilTrv);

        /// <summary>
        /// Service permettant d'ajouter une feuille
        /// </summary>
        /// <param name="feuille">La feuille à ajouter</param>
        /// <returns>BusinessResult</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult AjouterFeuilleTravail(FeuilleTravail feuille);

        /// <summary>
        ///  Service Dupliquer la feuille de travail de la version de production suivant l'identifiant de feuille source récupéré en paramétres
        ///  correspondant au doublon.
        /// </summary>
        /// <param name="feuilleSourceId">Maitre FeuilSourceId</param>
        /// <param name="domaineFeuilTrvSourceId">Maitre DomaineFeuilTrvSourceId</param>
        /// <param name="feuilleDestination">Maitre FeuilleDestination</param>
        /// <returns>FeuilleDuplique</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<FeuilleTravail> DupliquerFeuilleTravail(Guid feuilleSourceId, int domaineFeuilTrvSourceId, FeuilleTravail feuilleDestination);

        /// <summary>
        /// Service 
        /// </summary>
        /// <param name="feuilleDomaineId">FeuillDomaineFeuilTrvId</param>
        /// <param name="feuilleId">FeuilleId</param>
        /// <param name="etatActivation">etatActivation</param>
        /// <returns>BusinessResult</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult EnregistrerEtatActivationFeuille(int feuilleDomaineId, Guid feuilleId, ActivationFeuilTrv etatActivation);

        /// <summary>
        ///  La méthode permet de tester l'unicité du code pour ce domaine et ce périmètre.
        /// </summary>
        /// <param name="domaineId">DomaineId</param>
        /// <param name="perimetreId">PerimetreId</param>
        /// <param name="code">Code</param>
        /// <returns>TestUnicite</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult TesterUniciteCodeFeuille(int domaineId, Guid perimetreId, string code);

        /// <summary>
        /// Service permettant de dire si il ne se trouve pas un autre Feuilletravail correspondant à la version de production
        /// </summary>
        /// <param name="feuilTrv">La feuille de travail a comparé</param>
        /// <returns>Result (1) FeuilletravailVersionProdFalse lorsqu'elle ne trouve pas de feuilTrv plus recente correspondant à la version de production</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<FeuilleTravail> VerifierPasAutreFeuilPlusRecent(FeuilleTravail feuilTrv);

        /// <summary>
        /// Service permettant de charger les id fonctionnels des feuilles pour le paramétrage des feuilles
        /// </summary>
        /// <returns>ListeIdFonctionnel</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<List<FeuilleTravail>> RecupererListeIdFonctionnel();

        /// <summary>
        /// Service suppression des feuilles de travail
        /// </summary>
        /// <param name="feuilTrvId">l'id de la feuille à supprimer</param>
        /// <param name="domaineId">le domaine id de la feuille</param>
        [System.ServiceModel.OperationContract]
        BusinessResult<List<InfoSuppressionFeuilTrv>> SuppressionFeuilleTravail(Guid feuilTrvId, int domaineId);

        /// <summary>
        /// Service permettant de charger les infos des ajustements liés à une feuille de travail pour la suppression
        /// </summary>
        /// <param name="feuilTrvId">l'id de la feuille de travail</param>
        /// <param name="domaineId">le domaine id de la feuille</param>
        /// <returns>Retourne les infos des ajustements liés à la feuille de travail</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<List<InfoSuppressionFeuilTrv>> ChargerListeProgTrvLieesFeuille(Guid feuilTrvId, int domaineId);

        /// <summary>
        /// Service permet de supprimer une liste de feuille de travail
        /// </summary>
        /// <param name="listeFeuilTrvId">Liste des identifiants des feuilles à supprimer</param>
        /// <returns>BusinessResult</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult SupprimerListeFeuilleTravail(List<Guid> listeFeuilTrvId);

        /// <summary>
        /// Service permettant de charger la liste des versions d'une feuille de travail
        /// </summary>
        /// <param name="feuilTrvId">l'id de la feuille de travail</param>
        /// <param name="domaineId">le domaine id de la feuille</param>
        /// <returns>Retourne la liste des version d'une feuille de travail</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<List<VersionFeuilTrv>> ChargementListeVersion(Guid feuilTrvId, int domaineId);

        /// <summary>
        /// Méthode permettant de récupérer la liste des feuilles de travail existantes en version de production dont le code est identique 
        /// à celle passée en paramètre en se basant sur l'idFonctionnel de la feuille
        /// </summary>
        /// <param name="feuilleAVerifier">La feuille dont on veut connaître les feuilles en doublon</param>        
        /// <returns>La liste des feuilles dont le code et le périmètre de rattachement sont identiques à ceux passés en paramètre en version de production
        /// sauf si celle-ci est la feuille en cours de modification</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<List<FeuilleTravail>> DonnerFeuilTrvDoublonsParIdFonctionnel(FeuilleTravail feuilleAVerifier);
    }
}
