using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Droits;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs
{
    /// <summary>
    /// Service WCF qui permet d'enregistrer une Utilisateur.
    /// </summary>
    [System.ServiceModel.ServiceContract(Name = "IUtilisateurService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IUtilisateurServiceDynamic_ForWCF
    {
        /// <summary>
        /// Supprimer l'ensemble des préférences de l'utilisateur
        /// </summary>
        /// <param name="identifiantUtilisateur">L'identifiant (code) de l'utilisateur</param>
        [System.ServiceModel.OperationContract]
        BusinessResult SupprimerPreferencesUtilisateur(Guid identifiantUtilisateur);

        /// <summary>
        /// Sert à récupérer le code utilisateur courant à partir de l'identifiant chez NSI
        /// </summary>
        /// <param name="utilisateur">Utilisateur</param>
        /// <returns>le code utilisateur présent dans notre application</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<string> DonnerCodeUtilisateurCourant(string utilisateur);

        /// <summary>
        /// Supprime les liens avec les utilisateurs Selfdesk d'après son id.
        /// </summary>
        /// <param name="id">Id</param>
        [System.ServiceModel.OperationContract]
        BusinessResult SupprimerLiensComptaUtilisateur(Guid id);

        /// <summary>
        /// Supprime liste des liens avec les utilisateurs Selfdesk d'après leurs id.
        /// </summary>
        /// <param name="listeId">Liste d'Id des liens</param>
        [System.ServiceModel.OperationContract]
        BusinessResult SupprimerLiensComptaUtilisateurs(List<Guid> listeId);
    }

}
