namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;

    /// <summary>
    /// Interface du service des comptes tiers associés.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICompteTiersAssocieService : IServiceBase
    {
        /// <summary>
        /// Charge la liste des comptes tiers associés.
        /// </summary>
        /// <param name="compte">letier pour lequel on charge la liste des comptes tiers associés.</param>
        /// <returns>Liste de comptes tiers.</returns>
        [OperationContract]
        BusinessResult<List<CompteTiersAssocie>> ChargerListeCompteTiersAssocie(Compte compte);

        /// <summary>
        /// Charger l'intervalle de piste analytique du compte tier associé.
        /// </summary>
        /// <param name="compte">Le compte tier.</param>
        /// <returns>L'intervalle de compte.</returns>
        [OperationContract]
        BusinessResult<IntervalleCompte> ChargerIntervalleCompteTiersAssocie(Compte compte);

        /// <summary>
        /// Enregistrer la liste des comptes tiers associés.
        /// </summary>
        /// <param name="liste">La liste des posteFraisAdmin à mettre à jour</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult EnregistrerListeCompteTiersAssocie(List<CompteTiersAssocie> liste);

        /// <summary>
        /// Supprime une liste de comptes tiers associés à un compte
        /// </summary>
        /// <param name="dossierId">Le dossier où supprimer</param>
        /// <param name="listeId">le compte tiers associé à supprimer.</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult SupprimerListeCompteTiersAssocie(Guid dossierId, List<Guid> listeId);
    }
}
