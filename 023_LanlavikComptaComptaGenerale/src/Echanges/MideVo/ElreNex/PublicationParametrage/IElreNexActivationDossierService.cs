using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage
{
    /// <summary>
    /// contrat du service pour l'échange sur l'état actif/inactif des dossiers avec ElreNex
    /// </summary>
    [ServiceContract]
    [StandardFaults()]
    public interface IElreNexActivationDossierService : IServiceBase
    {
        /// <summary>
        /// Service métier pour échanger sur l'état actif/inactif des dossiers Compta
        /// </summary>
        /// <param name="listeDossierAActiver">dossier à activer</param>
        /// <param name="listeDossierADesactiver">dossier à désactiver</param>
        /// <param name="login">Login de l'utilisateur connecté.</param>
        /// <param name="nom">Nom du poste</param>
        /// <returns>Retourne un business result avec un dictionnaire où la clé est l'id du dossier et la valeur l'état du dossier</returns>
        [OperationContract]
        BusinessResult<ElreNexEtatDossiersRetour> ImporterEtatDossiers(List<Guid> listeDossierAActiver, List<Guid> listeDossierADesactiver, string login, string nom);

        /// <summary>
        /// Service métier pour mettre à jour les dossiers Compta en actif ou inactif
        /// </summary>
        /// <param name="listeDossierAActiver">dossier à activer</param>
        /// <param name="listeDossierADesactiver">dossier à désactiver</param>
        /// <param name="login">Login de l'utilisateur connecté</param>
        /// <param name="nom">Nom du poste</param>
        /// <param name="reportErreurAuthentificationEnSortie">Si le paramètre est à vrai, une erreur métier sera remontée dans le retour de la méthode en fonction du résultat du service d'authentification.</param>
        /// <returns>Retourne un business result avec un dictionnaire où la clé est l'id du dossier et la valeur l'état du dossier.</returns>
        [OperationContract]
        BusinessResult<ElreNexEtatDossiersRetour> MettreAJourEtatDossiers(List<Guid> listeDossierAActiver, List<Guid> listeDossierADesactiver, string login, string nom,
            bool reportErreurAuthentificationEnSortie);
    }
}
