namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// Contrat de service
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITiersService : IServiceBase
    {
        #region Méthodes

        /// <summary>
        /// Méthode permettant de lire une liste de numéros de comptes d'un tiers
        /// </summary>
        /// <param name="tiersId">Id du tiers</param>
        /// <param name="roleTiers">Role du tiers</param>
        /// <returns>Un business result contenant la liste des numéros de comptes d'un tiers</returns>
        [OperationContract]
        BusinessResult<List<string>> LireListeNumeroCompteTiers(Guid tiersId, EnumRoleTiers roleTiers);

        /// <summary>
        /// Méthode permettant de lire une liste de numéros de comptes d'un tiers
        /// </summary>
        /// <param name="listeTiers">liste des id de tiers et leurs rôle associé</param>
        /// <returns>Un business result contenant la liste des numéros de comptes d'un tiers</returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, List<string>>> LireListeNumeroCompteParTiers(Dictionary<Guid, EnumRoleTiers> listeTiers);

        /// <summary>
        /// Méthode permettant de lire un tiers via le numéro de compte cga
        /// </summary>
        /// <param name="tiersId">Identifiant du tiers.</param>
        /// <param name="roleTiers">Le rôle que le tiers à sur le dossier. Usage futur</param>
        /// <returns>Retourne le tiers filtré via son numéro de compte</returns>
        [OperationContract]
        BusinessResult<ConteneurSaisieTiers> LireTiersFiltreCompta(Guid tiersId, EnumRoleTiers roleTiers);

        /// <summary>
        /// Fonction permettant de lire les informations permettant de tenir a jour l'etat cpte bci rapide et vf iban sur la liste de compte fournie
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="listeNumeroCompte">Liste des numero de compte</param>
        /// <returns>Retourne la liste des informations pour chaque tiers.</returns>
        [OperationContract]
        BusinessResult<List<InfoTiersEdition>> LireInfoTiersEditionPourListeCompte(Guid dossierId, List<string> listeNumeroCompte);

        /// <summary>
        /// Méthode permettant de lire un tiers via le numéro de compte cga
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="numeroCompte">Le numéro de compte.</param>
        /// <returns>Retourne le tiers filtré via son numéro de compte</returns>
        [OperationContract]
        BusinessResult<ConteneurSaisieTiers> LireTiersParNumeroCompte(Guid dossierId, string numeroCompte);

        /// <summary>
        /// Permet de savoir si un tiers possède des comptes ayant des mouvements pour un exercice ouvert
        /// </summary>
        /// <param name="dossierId">Id du dossier dans lequel on cherche</param>
        /// <param name="tiersId">Id du tiers à tester</param>
        /// <param name="roleTiers">Role du tiers</param>
        /// <returns>Un boolean à true si le tiers possède des comptes ayant des mouvements pour un exercice ouvert</returns>
        [OperationContract]
        BusinessResult<bool> PossedeCpteMouvementeSurExoOuvert(Guid dossierId, Guid tiersId, EnumRoleTiers roleTiers);

        /// <summary>
        /// Méthode permettant de supprimer une liste de tiers en fonction des Ids fournis
        /// </summary>
        /// <param name="dossierId">Le Identifiant du dossier dans lequel on supprime.</param>
        /// <param name="listeTiers">liste des id de tiers et leurs rôle associé</param>
        /// <returns>Le business result de la suppression de la liste des tiers.</returns>
        [OperationContract]
        BusinessResult SupprimerListeTiers(Guid dossierId, Dictionary<Guid, EnumRoleTiers> listeTiers);

        /// <summary>
        /// Méthode permettant de supprimer un tiers et le compte lié si il n'est pas mouvementé et l'exercice non cloturé
        /// </summary>
        /// <param name="dossierId">Le Identifiant du dossier dans lequel on supprime.</param>
        /// <param name="tiersId">Le Identifiant du tiers à supprimer.</param>
        /// <param name="listeNrCpte">La liste des numero de compte lié au tiers.</param>
        /// <param name="roleTiers">Rôle sur le plan comptable cga du tiers</param>
        /// <returns>Le business result de la suppression du tiers.</returns>
        [OperationContract]
        BusinessResult SupprimerTiers(Guid dossierId, Guid tiersId, List<string> listeNrCpte, EnumRoleTiers roleTiers);

        /// <summary>
        /// Méthode permettant d'enregistrer les tiers du conteneur en prenant également en compte le compte comptable associé au tiers.
        /// </summary>
        /// <param name="conteneurSaisieTiers">Conteneur tiers à enregistrer</param>
        /// <returns>Retourne un business result</returns>
        [OperationContract]
        BusinessResult EnregistrerTiersAvecRattachement(ConteneurSaisieTiers conteneurSaisieTiers);

        /// <summary>
        /// Permet de vérifier l'existence du code dans le role de plan compta correspondant dans la perimetre définie par idPerimetre.
        /// </summary>
        /// <param name="roleTiers">Le role du tiers dans le plan comptable.</param>
        /// <param name="perimetreId">Le perimetre dans lequel on vérifier le code. Soit l'id d'une étude, soit l'id du dossier (fonction du role)</param>
        /// <param name="codeRoleTiers">Le code du tiers</param>
        /// <returns>Retourne un booleen true lorsque le code est déjà existant</returns>
        [OperationContract]
        BusinessResult<bool> VerifierCodeRoleTiersExiste(EnumRoleTiers roleTiers, Guid perimetreId, string codeRoleTiers);

        /// <summary>
        /// Méthode permettant de charger la liste des tiers du dossier
        /// </summary>
        /// <param name="entrepriseId">L'identifiant de l'entreprise</param>
        /// <param name="dicoIdTiersRole">Dictionnaire contenant les ids des tiers à charger et leur role sur le plan comptable</param>
        /// <param name="dicoIdTiersListeContact">Dictionnaire contenant les contact a chargé pour le tiers et la liste a laquelle ils sont associés</param>
        /// <param name="dicoCorresIdContact">Dictionnaire contenant les id des contacts du tiers et les ids de la table des correspondants des contacts</param>
        /// <param name="uniquementTiersDuPerimetreDossier">Récupérer uniquement les tiers du périmètre du dossier.</param>
        /// <param name="estChargementListeTiersComplete">Recupérer tous les champs.</param>
        /// <returns>Retourne la liste des conteneurs de tiers</returns>
        [OperationContract]
        BusinessResult<List<ConteneurSaisieTiers>> ChargerTiers(Guid entrepriseId, Dictionary<Guid, EnumRoleTiers> dicoIdTiersRole, Dictionary<Guid, List<ContactTiers>> dicoIdTiersListeContact, Dictionary<Guid, Guid> dicoCorresIdContact, bool uniquementTiersDuPerimetreDossier = true, bool estChargementListeTiersComplete = false);

        /// <summary>
        /// Méthode permettant de dupliquer des tiers dans un autres dossier ou dans un dossier étalon
        /// </summary>
        /// <param name="listeTiers">La liste des tiers à dupliquer.</param>
        /// <param name="dossierCiblePerimetreId">Le perimetre dossierId ou etudeId cible pour la duplication</param>
        /// <param name="estDossierEtalon">Indique si le perimetre cible est un dossier étalon</param>
        /// <param name="tailleNumeroCompte">Il peut changer de taille entre le dossier d'origine et le cible</param>
        /// <param name="dicoIdTiersListeContact">Liste des contacts des tiers dupliqués</param>
        /// <param name="dicoCorresIdContact">Liste des correspondants des tiers dupliqués</param>
        /// <param name="listeRoleAEnregistrer">Liste des roles à ajouter pour certain tiers</param>
        /// <param name="listeContactAEnregistrer">Liste des contact à ajouter</param>
        /// <param name="doitRetaillerCompte">indique si il faut retailler le compte</param>
        /// <param name="doitSupprimerRUM">Indique si il faut supprimer le RUM lors de la duplication</param>
        /// <returns>Le result du businessResult.</returns>
        [OperationContract]
        BusinessResult DupliquerEtEnregisterListeTiers(List<ConteneurSaisieTiers> listeTiers, Guid dossierCiblePerimetreId, bool estDossierEtalon, int tailleNumeroCompte, Dictionary<Guid, List<ContactTiers>> dicoIdTiersListeContact, Dictionary<Guid, Guid> dicoCorresIdContact, List<ConteneurSaisieTiers> listeRoleAEnregistrer, List<ContactTiers> listeContactAEnregistrer, bool doitRetaillerCompte, bool doitSupprimerRUM);

        #endregion
    }
}
