namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Interface du service des comptes tiers associés.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICompteTiersAssocieServiceExtension : IServiceBase
    {
        /// <summary>
        /// Charge la liste des comptes tiers associés.
        /// </summary>
        /// <param name="domaineId">Le domaine id des comptes</param>
        /// <param name="compte">letier pour lequel on charge la liste des comptes tiers associés.</param>
        /// <returns>Liste de comptes tiers.</returns>
        [OperationContract]
        BusinessResult<List<CompteTiersAssocie>> ChargerListeCompteTiersAssocie(Int32 domaineId, Compte compte);

        /// <summary>
        /// Enregistrer la liste des comptes tiers associés.
        /// </summary>
        /// <param name="domaineId">Le domaine id des comptes</param>
        /// <param name="liste">La liste des posteFraisAdmin à mettre à jour</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult EnregistrerListeCompteTiersAssocie(Int32 domaineId, List<CompteTiersAssocie> liste);

        /// <summary>
        /// Enregistrer le compte tiers associés.
        /// </summary>
        /// <param name="domaineId">Le domaine id des comptes</param>
        /// <param name="compteTiersAssocie">Le compte tiers associé</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult EnregistrerCompteTiersAssocie(Int32 domaineId, CompteTiersAssocie compteTiersAssocie);

        /// <summary>
        /// Supprime la liste de comptes tiers associés à un compte
        /// </summary>
        /// <param name="domaineId">Le domaine id des comptes</param>
        /// <param name="dossierId">Le dossier où supprimer</param>
        /// <param name="exerciceId">l'exercice du compte</param>
        /// <param name="compteId">Le compte associé au tiers</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult SupprimerListeCompteTiersAssocie(Int32 domaineId, Guid dossierId, Guid exerciceId, Guid compteId);

        /// <summary>
        /// Supprime une liste de comptes tiers associés à un compte
        /// </summary>
        /// <param name="domaineId">Le domaine id des comptes</param>
        /// <param name="dossierId">Le dossier où supprimer</param>
        /// <param name="listeId">Les compte tiers associés à supprimer</param>
        /// <returns>BusinessResult</returns>
        [OperationContract(Name = "SupprimerListeCompteTiersAssocieParListeId")]
        BusinessResult SupprimerListeCompteTiersAssocie(Int32 domaineId, Guid dossierId, List<Guid> listeId);

        /// <summary>
        /// Supprime un compte tiers associé à un compte
        /// </summary>
        /// <param name="domaineId">Le domaine id des comptes</param>
        /// <param name="dossierId">Le dossier où supprimer</param>
        /// <param name="id">Le compte tiers associé à supprimer</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult SupprimerCompteTiersAssocie(Int32 domaineId, Guid dossierId, Guid id);
    }
}
