using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Interface pour handle les personnes physiques  
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IPersonnePhysiqueService : IServiceBase
    {
        /// <summary>
        ///     Enregistrer une personne physique
        /// </summary>
        /// <param name="personnePhysique"></param>
        [OperationContract]
        void EnregistrerPersonnePhysique(PersonnePhysique personnePhysique, out BusinessResult businessResult);

        /// <summary>
        /// Supprimer la phôto de la personne physique
        /// </summary>
        /// <param name="personnePhysique"></param>
        [OperationContract]
        void SupprimerPhotoPersonnePhysique(PersonnePhysique personnePhysique, out BusinessResult businessResult);

        /// <summary>
        /// Récupérer un utilisateur depuis l'id de la personne Physique.
        /// </summary>
        /// <param name="personnePhysiqueId">Id de la personne physique.</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Utilisateur> LireUtilisateurDepuisPersonnePhysiqueId(Guid personnePhysiqueId);

        /// <summary>
        /// Récupérer un utilisateur depuis l'id de la personne Physique sans le paramètre d'application.
        /// </summary>
        /// <param name="personnePhysiqueId">Id de la personne physique.</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Utilisateur> LireUtilisateurDepuisPersonnePhysiqueIdSansApplication(Guid personnePhysiqueId);

        /// <summary>
        /// Méthode pour ajouter une personne physqiue par défaut aux utilisateurs qui n'en possèdent pas.
        /// </summary>
        [OperationContract]
        BusinessResult ReparerPersonnePhysique(int domaineId);

        /// <summary>
        /// Récupérer une personne physique depuis l'id de l'utilisateur.
        /// </summary>
        /// <param name="utilisateurId">Id de l'utilisateur.</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<PersonnePhysique> LirePersonnePhysiqueParUtilisateurId(Guid utilisateurId);

        /// <summary>
        /// Méthode pour mettre à jour le numero fiscal d'associé savecoop depuis PP
        /// </summary>
        /// <param name="dicoAssocieIdNumeroFiscal">Id de l'associé, Numéro fiscal à modifier</param>
        [OperationContract]
        BusinessResult ModifierNumeroFiscalAssocie(Dictionary<Guid, string> dicoAssocieIdNumeroFiscal);

        /// <summary>
        /// Lire une Liste de Personne Physique depuis un tableau d'identifiant passé en paramètre.
        /// </summary>
        /// <param name="listeId">Liste d'identifiant à récupérer.</param>
        /// <returns>Retourne la liste des Personnes Physique</returns>
        [OperationContract]
        BusinessResult<IEnumerable<PersonnePhysique>> LireListePersonnePhysique(IEnumerable<Guid> listeId);
    }
}
