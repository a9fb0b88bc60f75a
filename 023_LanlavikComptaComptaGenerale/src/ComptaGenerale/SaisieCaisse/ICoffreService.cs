namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service pour les coffres
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICoffreService : IServiceBase
    {
        /// <summary>
        /// Charge les informations d'un coffre sur un domaine donné
        /// </summary>
        /// <param name="coffreId">Id du coffre</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="domaineId">Id du domaine</param>
        /// <returns>retourne le coffre correspondant</returns>
        [OperationContract]
        BusinessResult<Coffre> ChargerCoffreParId(Guid coffreId, Guid dossierId, int domaineId);

        /// <summary>
        /// Recherche tous les coffres présents dans la table pour un dossier idoiné
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <returns>Retourne la liste des coffre pour le dossier donné</returns>
        [OperationContract]
        BusinessResult<IList<Coffre>> ChargerListCoffre(Guid dossierId, int domaineId);

        /// <summary>
        /// Enregistrer une liste des coffres
        /// </summary>
        /// <param name="listeModif">Liste de coffres à modifier</param>
        /// <param name="listeSuppr">Liste de coffres à supprimer</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="deviseParDefaut">Devise par defaut du domaine</param>
        /// <returns>le résultat de l'enregistrement</returns>
        [OperationContract]
        BusinessResult EnregistrerListeCoffre(IList<Coffre> listeModif, IList<Coffre> listeSuppr, Guid dossierId, int domaineId, string deviseParDefaut);

        /// <summary>
        /// Ajouter un coffre sur le dossier et le domaine envoyés en paramètres, s'il n'existe pas un coffre avec un même libellé
        /// </summary>
        /// <param name="coffre">Coffre à ajouter</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <returns>retourne le résultat de l'ajout</returns>
        [OperationContract]
        BusinessResult AjouterCoffre(Coffre coffre, int domaineId);
    }
}
