namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// ITransfertsPosteServeurService : Contrat de service pour le paramétrage du transfert de poste à serveur.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITransfertsPosteServeurService : IServiceBase
    {
        /// <summary>
        /// Fournit la liste des postes serveur existant.
        /// </summary>
        /// <returns>Liste des postes serveur.</returns>
        [OperationContract]
        BusinessResult<List<ServeurTransfert>> ChargerListeServeurTransfert();

        /// <summary>
        /// Fournit la liste des postes serveur en fonction d'un type (copie ou bureau distant).
        /// </summary>
        /// <param name="modeTransfert">Le mode de transfert.</param>
        /// <returns>Le résultat de la tentative de chargement.</returns>
        [OperationContract]
        BusinessResult<List<ServeurTransfert>> ChargerListeServeurTransfertParModeTransfert(ModeTransfertAgence modeTransfert);
    
        /// <summary>
        /// Fournit les caractéristiques d'un serveur de transfert à partir de son nom.
        /// </summary>
        /// <param name="nomServeur">Le nom du poste serveur recherché</param>
        /// <returns>Le ServeurTransfert trouvé</returns>
        [OperationContract]
        BusinessResult<ServeurTransfert> ChargerParametrageServeurTransfert(string nomServeur);

        /// <summary>
        /// Met à jour la liste des postes serveur.
        /// </summary>
        /// <param name="listeServeurAjoutes">Liste des postes serveur à créer</param>
        /// <param name="listeServeurModifies">Liste des postes serveur à modifier</param>
        /// <param name="listeServeurSupprimes">Liste des postes serveur à supprimer</param>
        /// <returns>En cas d'erreur, la liste des noms de serveur en erreur, sinon une liste vide.</returns>
        [OperationContract]
        BusinessResult<List<string>> EnregistrerListeServeurTransfert(IEnumerable<ServeurTransfert> listeServeurAjoutes, IEnumerable<ServeurTransfert> listeServeurModifies, IEnumerable<string> listeServeurSupprimes);
    
        /// <summary>
        /// Modifie un Poste à Serveur à partir de son nom.
        /// </summary>
        /// <param name="serveurTransfert">Poste à Serveur à intégrer</param>
        /// <returns>Si modification ont eu lieux, le résultat de la tentative de modification.</returns>
        [OperationContract]
        BusinessResult<bool> ModifierServeurTransfert(ServeurTransfert serveurTransfert);

        /// <summary>
        /// Met à jour les caractéristiques d'un serveur de transfert. À utiliser si le serveur existe déjà. Sinon, utiliser Modifier.
        /// </summary>
        /// <param name="serveur">Caractéristques d'un serveur</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult EnregistrerCaracteristiquesServeurTransfert(ServeurTransfert serveur);

        /// <summary>
        /// Fournir les liens entre sites et serveurs.
        /// A utiliser s'il y a des serveurs en mode d'affectation par site.
        /// </summary>
        /// <returns>La liste des liens site/serveur</returns>
        [OperationContract]
        BusinessResult<List<LienSiteServeur>> ChargerListeLienSiteServeur();

        /// <summary>
        /// Enregistre la liste des liens entre les sites et les serveurs sur lesquels sont affectés les postes en mode d'affectation par site.
        /// </summary>
        /// <param name="liensSiteServeur">Liste des liens site/serveur</param>
        /// <returns>succès ou échec</returns>
        [OperationContract]
        BusinessResult EnregistrerListeLienSiteServeur(IEnumerable<LienSiteServeur> liensSiteServeur);

        /// <summary>
        /// Charger les paramètres des transferts Poste à Serveur.
        /// </summary>
        /// <param name="nomPoste">nom du poste auquel V810 est installé</param>
        /// <returns>succès ou échec</returns>
        [OperationContract]
        BusinessResult<TransfPSParam> ChargerParamTransfPS(string nomPoste);

        /// <summary>
        /// Enregistrer les paramètres des transferts Poste à Serveur.
        /// </summary>
        /// <param name="parametres">paramètres pour les transferts Poste à serveur</param>
        /// <returns>succès ou échec</returns>
        [OperationContract]
        BusinessResult EnregistrerParamTransfPS(TransfPSParam parametres);

        /// <summary>
        /// Charger les paramètres collaboratif pour les transferts Poste à Serveur.
        /// Offert pour les appeleurs n'ayant pas l'information locale sur le mode stockage des collaborateurs
        /// </summary>
        /// <returns>succès ou échec</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult<TransPSParamCollaboratif> ChargerParamCollaboratif();
    }
}
