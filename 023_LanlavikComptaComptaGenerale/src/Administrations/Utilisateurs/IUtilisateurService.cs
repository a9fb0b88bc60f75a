using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs
{
    /// <summary>
    /// WCF contract for user preferences, the current user code and links to accounting users. Link
    /// removal exists in two forms: one for a single id and one for a list of ids. Both return only
    /// a BusinessResult, so callers learn the outcome from it rather than from a count.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IUtilisateurService : IServiceBase
    {
        /// <summary>
        /// Name:SupprimerPreferencesUtilisateur
        /// </summary>
        /// <param name="identifiantUtilisateur">Déclarant l'identifiant de connexion de l'utilisateur</param>
        /// <returns>Message d'erreur contenant le résultat de l'exécution</returns>
        [OperationContract]
        BusinessResult SupprimerPreferencesUtilisateur(Guid identifiantUtilisateur);

        /// <summary>
        /// Name:DonnerCodeUtilisateurCourant
        /// </summary>
        /// <param name="utilisateur">Déclarant le nom de l'utilisateur courant</param>
        /// <returns>Retourne le résultat de l'opération avec le code utilisateur</returns>
        [OperationContract]
        BusinessResult<string> DonnerCodeUtilisateurCourant(string utilisateur);

        /// <summary>
        /// Supprimer les liens vers les utilisateurs comptables
        /// </summary>
        /// <param name="id">Identifiant de l'utilisateur Activation</param>
        /// <returns>Un message d'erreur et un booléen</returns>
        [OperationContract]
        BusinessResult SupprimerLiensComptaUtilisateur(Guid id);

        /// <summary>
        /// Supprimer les liens vers les utilisateurs comptables pour une liste d'utilisateur
        /// </summary>
        /// <param name="listeId">Liste d'identifiant d'utilisateur</param>
        /// <returns>Un message d'erreur et un booléen</returns>
        [OperationContract]
        BusinessResult SupprimerLiensComptaUtilisateurs(List<Guid> listeId);
    }
}
