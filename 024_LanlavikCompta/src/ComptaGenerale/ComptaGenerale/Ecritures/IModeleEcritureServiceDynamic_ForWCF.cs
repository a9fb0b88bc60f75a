namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    #region Imports

    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.ServiceModel;
    using Lanlavik.Data;

    #endregion

    /// <summary>
    /// Service de gestion des modèles d'écritures.
    /// </summary>
    [ServiceContract(Name = "IModeleEcritureService")]
    [StandardFaultsAttribute]
    public interface IModeleEcritureServiceDynamic_ForWCF
    {
        #region Méthodes

        #region ModeleEcritureDescription

        /// <summary>
        /// Charger la liste des modèles d'écritures
        /// </summary>
        /// <param name="idDossier">Identifiant du dossier contenant le modèle</param>
        /// <returns>Liste des modèles</returns>
        [OperationContract]
        BusinessResult<List<EcritureModeleDescription>> ChargerListeModeleEcritureDescription(Guid idDossier);

        /// <summary>
        /// Charger la liste des modèles d'écritures ayant un paramètrage
        /// </summary>
        /// <param name="idDossier">Identifiant du dossier contenant le modèle</param>
        /// <returns>Liste des modèles</returns>
        [OperationContract]
        BusinessResult<List<EcritureModeleDescription>> ChargerListeModelesAvecEcriture(Guid idDossier);

        /// <summary>
        /// Charger la liste des descriptions des modèles d'écritures à partir des modèles étalons
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>BusinessResult contenant la liste d'entités</returns>
        [OperationContract]
        BusinessResult<List<EcritureModeleDescription>> ChargerListeModeleEcritureDescriptionEtalon(Guid dossierId);

        /// <summary>
        /// Charger la liste des modèles étalon
        /// </summary>
        /// <param name="dossierId">Id du dossier appelant</param>
        [OperationContract]
        BusinessResult<List<EcritureModeleEtalon>> ChargerListeModeleEcritureEtalon(Guid dossierId);

        /// <summary>
        /// Méthode chargée d'enregistrer la liste des descriptions des modèles
        /// </summary>
        /// <param name="dossierId">Id du dossier sur lequel on enregistre</param>
        /// <param name="modelesAjoutes">Liste des modèles ajoutés</param>
        /// <param name="modelesModifies">Liste des modèles modifiés</param>
        /// <param name="modelesSupprimes">Liste des modèles supprimés</param>
        /// <returns>BusinessResult()</returns>
        [OperationContract]
        BusinessResult EnregistrerModificationsModeleEcritureDescription(Guid dossierId, List<EcritureModeleDescription> modelesAjoutes, List<EcritureModeleDescription> modelesModifies, List<EcritureModeleDescription> modelesSupprimes);

        /// <summary>
        /// Méthode permettant de préparer l'utilisation d'un modèle étalon en créant les éléments dont il dépend
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="entiteEtalon">L'écriture étalon</param>
        /// <param name="tailleNumeroCompteDossier">Taille du numéro de compte dossier</param>
        /// <returns>Retourne en retour le résultat de la création des éléments utiles pour l'utilisation de l'entité étalon</returns>
        [OperationContract]
        BusinessResult<LibrairiesTechniques.Creations.ResultatCreation> PreparerUtilisationModeleEtalon(Guid dossierId, Guid exerciceId, EcritureModeleEtalon entiteEtalon, int tailleNumeroCompteDossier);

        /// <summary>
        /// Méthode permettant de générer un modèle de description d'écriture depuis son modèle étalon
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="entiteEtalon">Entité étalon permettant de générer l'écriture</param>
        /// <param name="modeleDescIdARemplacer">En cas de fusion il faut supprimer l'id du modèle à remplacer</param>
        /// <param name="tailleNumeroCompteDossier">Taille du numéro de compte dossier</param>
        /// <returns>Retourne en retour l'id du modèle d'écriture généré</returns>
        [OperationContract]
        BusinessResult<Guid?> CreerModeleEcritureDepuisEtalon(Guid dossierId, Guid exerciceId, EcritureModeleEtalon entiteEtalon, Guid? modeleDescIdARemplacer, int tailleNumeroCompteDossier);
        
        /// <summary>
        /// Test si un modèle en provenace des étalons existe
        /// </summary>
        /// <param name="dossierId">Id du dossier appelant</param>
        /// <returns>Retourne en retour True ou False en fonction de l'existance d'un modèle en provenace des étalons</returns>
        [OperationContract]
        BusinessResult<Boolean> ExisteModeleEcritureEtalon(Guid dossierId);
        
        /// <summary>
        /// Methode permettant de tester si un modèle existe déjà dans le dossier actif
        /// </summary>
        /// <param name="idDossier">Id du dossier courant</param>
        /// <param name="modeleId">Id du modèle</param>
        /// <param name="modeleCode">Code du modèle</param>
        /// <returns>Retourne en retour True ou False en fonction de l'existence du code</returns>
        [OperationContract]
        BusinessResult<Boolean> ExisteModeleEcritureDescription(Guid idDossier, Guid modeleId, string modeleCode);

        /// <summary>
        /// Méthode permettant de charger un modèle d'écriture
        /// </summary>
        /// <param name="idDossier">Id du dossier appelant</param>
        /// <param name="idDescription">Id (rattachement Description) du modèle d'écriture à charger</param>
        /// <param name="domaineId">Si l'id du domaine du modèle est défini alors on utilise le core spécifique, si c'est null on prend le core générique</param>
        /// <returns>Retourne en retour l'entité Ecriture Modèle</returns>
        [OperationContract]
        BusinessResult<EcritureModele> ChargerEcritureModele(Guid idDossier, Guid idDescription, Nullable<int> domaineId);

        /// <summary>
        /// Méthode permettant de charger un modèle de description d'écriture
        /// </summary>
        /// <param name="dossierId">Id dossier appelant</param>
        /// <param name="modeleDescId">Id (rattachement modèle) du modèle d'écriture à charger</param>
        /// <param name="lazy">Charger la liste ou non</param>
        /// <returns>Retourne en retour l'entité description du modèle d'écriture chargé</returns>
        [OperationContract]
        BusinessResult<EcritureModeleDescription> ChargerModeleEcritureDescription(Guid dossierId, Guid modeleDescId, bool lazy);

        /// <summary>
        /// Méthode permettant de charger un modèle de description d'écriture
        /// </summary>
        /// <param name="domaineId">Id du domaine pour lequel l'interface ne dispose pas de support</param>
        /// <param name="dossierId">Id dossier appelant</param>
        /// <param name="modeleDescId">Id (rattachement modèle) du modèle d'écriture à charger</param>
        /// <param name="lazy">Charger la liste ou non</param>
        /// <returns>Retourne en retour l'entité description du modèle d'écriture chargé</returns>
        [OperationContract]
        BusinessResult<EcritureModeleDescription> ChargerModeleEcritureDescriptionSuivantDomaine(int domaineId, Guid dossierId, Guid modeleDescId, bool lazy);
        #endregion
        #endregion
    }
}
