using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Services de gestion des modèles d'écritures
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IModeleEcritureService : IServiceBase
    {
        /// <summary>
        /// Charger la liste des modeles d'écritures avec les données analytiques si besoin
        /// </summary>
        /// <param name="idDossier">idDossier</param>
        /// <returns>liste des modele d'écritures avec données analytiques</returns>
        [OperationContract]
        BusinessResult<List<EcritureModeleDescription>> ChargerListeModeleEcritureDescription(Guid idDossier);

        /// <summary>
        /// Charger la liste des modeles d'écritures contenant des écritures avec les données analytiques si besoin
        /// </summary>
        /// <param name="idDossier">idDossier</param>
        /// <returns>liste des modele d'écritures avec données analytiques</returns>
        [OperationContract]
        BusinessResult<List<EcritureModeleDescription>> ChargerListeModelesAvecEcriture(Guid idDossier);

        /// <summary>
        /// Charger la liste des modèles étalon (étalon = créés par LANLAVIK)
        /// </summary>
        /// <returns>liste des modeles d'écriture</returns>
        [OperationContract]
        BusinessResult<List<EcritureModeleDescription>> ChargerListeModeleEcritureDescriptionEtalon(Guid dossierId);

        /// <summary>
        /// Charger la liste des modeles d'écritures étalon avec les données analytiques si besoin
        /// (Etalon = créés par Lanlavik)
        /// </summary>
        /// <returns>liste des modele d'écritures avec données analytiques</returns>
        [OperationContract]
        BusinessResult<List<EcritureModeleEtalon>> ChargerListeModeleEcritureEtalon(Guid dossierId);

        /// <summary>
        /// Enregistrer en base les modifications des modeles d'écriture
        /// </summary>        
        /// <param name="dossierId">Identifiant du dossier en cours</param>
        /// <param name="modelesAjoutes">lise de modeles d'écriture à ajouter</param>
        /// <param name="modelesModifies">liste de modele d'écritures à modifier</param>
        /// <param name="modelesSupprimes">liste de modele d'écritures à supprimer</param>
        /// <returns>Résultat d'enregistrement</returns>
        [OperationContract]
        BusinessResult EnregistrerModificationsModeleEcritureDescription(
            Guid dossierId,
            List<EcritureModeleDescription> modelesAjoutes,
            List<EcritureModeleDescription> modelesModifies,
            List<EcritureModeleDescription> modelesSupprimes);

        /// <summary>
		/// Préparer l'utilisation d'un modèle étalon Lanlavik dans le dossier
		/// </summary>
		/// <param name="dossierId">Id du dossier dans lequel l'utilisation du modèle étalon se fera</param>
        /// <param name="exerciceId">Id l'exercice dans lequel l'utilisation du modèle étalon se fera</param>
		/// <param name="entiteEtalon">modèle étalon que l'on souhaite utiliser</param>
        /// <param name="tailleNumeroCompteDossier">La taille du numero de compte dossier courant</param>
		/// <returns>
        /// Element de création : 
        /// ajoutés = éléments qui seront créés pour la création, 
        /// remplaces = éléments qui seront remplacés dans le dossier pour la création par ceux de l'étalon,
        /// impossibles = éléments impossibles à remplacer car contenu dans une ecriture
        /// Resultat de creation : code erreur CreationErreurReccurente_échec, CreationErreurReccurente_succes, Avertissement, ou Succes suivant le résultat
        /// </returns>
        [OperationContract]
        BusinessResult<ResultatCreation> PreparerUtilisationModeleEtalon(Guid dossierId, Guid exerciceId, EcritureModeleEtalon entiteEtalon, int tailleNumeroCompteDossier);

		/// <summary>
		/// Créer le modèle dans le dossier depuis l'étalon
		/// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
		/// <param name="entiteEtalon"></param>
		/// <param name="modeleDescIdARemplacer"></param>
        /// <param name="tailleNumeroCompteDossier">la taille du numero de compte dossier courant</param>
		/// <returns></returns>
		[OperationContract]
		BusinessResult<Guid?> CreerModeleEcritureDepuisEtalon(Guid dossierId, Guid exerciceId, EcritureModeleEtalon entiteEtalon, Guid? modeleDescIdARemplacer, int tailleNumeroCompteDossier);

        /// <summary>
        /// Tester l'existence des modeles étalon dans le dossier
        /// </summary>
        /// <returns>Indicateur d'existence des modèles étalon</returns>
        [OperationContract]
        BusinessResult<bool> ExisteModeleEcritureEtalon(Guid dossierId);

		/// <summary>
		/// Tester si les modèles ont déjà été ajoutés par leur code
		/// </summary>
		/// <param name="idDossier">Dossier où le test se fait</param>
		/// <param name="modeleId">Id du modele</param>
		/// <param name="modeleCode">Code du modèle étalon que l'on souhaite ajouter</param>
		/// <returns></returns>
		[OperationContract]
        BusinessResult<bool> ExisteModeleEcritureDescription(Guid idDossier, Guid modeleId, string modeleCode);

        /// <summary>
        /// Charger le modèle d'écriture avec les données analytiques
        /// </summary>
        /// <param name="idDossier">Identifiant du dossier en cours</param>
        /// <param name="idDescription">Identifiant du modèle de description</param>
        /// <param name="domaineId"></param>
        /// <returns>le modèle d'écriture</returns>
        [OperationContract]
        BusinessResult<EcritureModele> ChargerEcritureModele(Guid idDossier, Guid idDescription, int? domaineId);

        /// <summary>
        ///  Charger la description d'un modèle d'écriture
        /// </summary>
        /// <param name="dossierId">dossierId</param>
        /// <param name="modeleDescId">modeleDescId</param>
        /// <param name="lazy">boooléen permettant de dire si on charge l'ensemble des éléments : true/false</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<EcritureModeleDescription> ChargerModeleEcritureDescription(Guid dossierId, Guid modeleDescId, bool lazy);

        /// <summary>
        /// Méthode pour récupérer les modules dont le domaine est > à domaineId (utilisée pour les modules comptables)
        /// </summary>
        /// <param name="domaineId">le domainId à partir duquel on regarde les modules</param>
        /// <param name="dossierId">dossierId</param>
        /// <param name="modeleDescId">modeleDescId</param>
        /// <param name="lazy"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<EcritureModeleDescription> ChargerModeleEcritureDescriptionSuivantDomaine(int domaineId, Guid dossierId, Guid modeleDescId, bool lazy);
    }
}
