using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Interface de la classe Etablissement
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEtablissementService : IServiceBase
    {
        /// <summary>
        /// Lire un établissement
        /// </summary>
        /// <param name="id">Identifiant de l'établissement.</param>
        /// <returns>L'établissement</returns>
        [OperationContract]
        BusinessResult<Etablissement> LireEtablissement(Guid id);

        /// <summary>
        /// Lire les établissement d'une entreprise
        /// </summary>
        /// <param name="idEntreprise">identifiant de l'entreprise.</param>
        /// <returns>La liste des établissements</returns>
        [OperationContract]
        BusinessResult<List<Etablissement>> LireListeEtablissements(Guid idEntreprise);

        /// <summary>
        /// Enregistrer un établissement dans la base
        /// </summary>
        /// <param name="etablissement">L'établissement à enregistrer</param>
        /// <param name="estDate"></param>
        /// <returns>Résultat de l'enregistrement</returns>
        [OperationContract]
        BusinessResult EnregistreEtablissement(Etablissement etablissement, bool estDate = false);

        /// <summary>
        /// Supprimer un établissement
        /// </summary>
        /// <param name="idEtablissement">Identifiant de l'établissement</param>
        /// <returns>Retourne si ok ou non (exception, erreurs de validations...)</returns>
        [OperationContract]
        BusinessResult SupprimeEtablissement(Guid idEtablissement);

        /// <summary>
        /// Enregistre une liste d'établissements et supprime d'autres.
        /// </summary>
        /// <param name="etablissementsEnregistres">La liste des établissements à enregistrer.</param>
        /// <param name="idEtablissementsSupprimes">La liste des établissements à supprimer.</param>
        /// <param name="estDate"></param>
        /// <returns>Retourne si ok ou non (exception, erreurs de validations...)</returns>
        [OperationContract]
        BusinessResult EnregistreListeEtablissement(List<Etablissement> etablissementsEnregistres, List<Guid> idEtablissementsSupprimes, bool estDate = false);

        /// <summary>
        /// Méthode pour charger les établissements par liste d'entreprise sous forme de dictionnaire
        /// </summary>
        /// <param name="listeEntrepriseId">Liste des Guid des entreprises dont on souhaite récupérer la liste des établissements</param>
        /// <returns>Dictionnaire avec pour clé les Guid Entreprise et pour valeur la liste des établissements associés</returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, List<Etablissement>>> LireListeEtablissementsPourListeEntreprises(IEnumerable<Guid> listeEntrepriseId);
    }
}
