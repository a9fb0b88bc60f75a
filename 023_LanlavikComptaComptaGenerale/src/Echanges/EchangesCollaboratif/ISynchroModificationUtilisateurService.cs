using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Interface du service métier pour la synchronisation des modifications des utilisateurs
    /// </summary>
    [ServiceContract]
    [StandardFaults()]
    public interface ISynchroModificationUtilisateurService : IServiceBase
    {
        /// <summary>
        /// Méthode permettant d'enregistrer une modification utilisateur
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="utilisateurId">Identifiant de l'utilisateur</param>
        /// <param name="typesDonneesModifiees">Type des données modifiées</param>
        /// <returns>Résultat métier de type BusinessResult</returns>
        [OperationContract]
        BusinessResult EnregistrerModificationUtilisateur(int domaineId, Guid utilisateurId, TypeDonneeModifieeUtilisateur typesDonneesModifiees);

        /// <summary>
        /// Méthode permettant de lire la liste des modifications des utilisateurs
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <returns>Résultat métier de type BusinessResult contenant un dictionnaire (clé-valeur)</returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, TypeDonneeModifieeUtilisateur>> LireListeModificationsUtilisateurs(int domaineId);

        /// <summary>
        /// Méthode permettant de supprimer les flags des modifications utilisateurs après synchro
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="listeUtilisateursId">Liste des identifiants des utilisateurs</param>
        /// <returns>Résultat métier de type BusinessResult</returns>
        [OperationContract]
        BusinessResult SupprimerFlagsModificationsUtilisateurs(int domaineId, List<Guid> listeUtilisateursId);
    }
}
