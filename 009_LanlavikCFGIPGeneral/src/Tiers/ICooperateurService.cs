using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Expose les services liés à la gestion des coopérateurs
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICooperateurService : IServiceBase
    {
        /// <summary>
        /// Ajouter une liste de numéro de compte à des cooperateurs
        /// </summary>
        /// <param name="noCpte">numéro de compte à ajouter aux cooperateurs</param>
        /// <param name="listeCooperateurId">Liste des ID des cooperateurs</param>
        /// <returns>retourne un résultat du traitement</returns>
        BusinessResult AjouterListeCooperateurCompte(string noCpte, List<Guid> listeCooperateurId);

        /// <summary>
        /// mise à jour de la liste des comptes dans les cooperateurs
        /// </summary>
        /// <param name="listeCooperateurIdEtPerimetreId">dictionnaire pour avoir le cooperateur et l'id de la ligne dans l'autre base</param>
        /// <param name="noCpte">numéro de compte sélectionné à mettre à jour pour la liste des cooperateurs</param>
        /// <returns>résultat du traitement</returns>
        [OperationContract]
        BusinessResult MettreAJourCooperateurCompte(Dictionary<Guid, Guid> listeCooperateurIdEtPerimetreId, string noCpte);

        /// <summary>
        /// Ajouter un numéro de compte à un cooperateur
        /// </summary>
        /// <param name="cooperateurId">ID du cooperateur</param>
        /// <param name="noCpte">numéro de compte à ajouter au cooperateur</param>
        /// <returns>résultat du traitement</returns>
        [OperationContract]
        BusinessResult AjouterCooperateurCompte(Guid cooperateurId, string noCpte);

        /// <summary>
        /// Méthode qui permet de vérifier si un cooperateur existe par son code
        /// </summary>
        /// <param name="perimetreId">id du périmetre</param>
        /// <param name="codeCooperateur"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> ExisteCooperateurCode(Guid perimetreId, string codeCooperateur);

        /// <summary>
        /// Méthode qui retourne le cooperateur ayant l'id passé en paramètre
        /// Si elle ne renvoie pas null, la méthode retourne null
        /// </summary>
        /// <param name="cooperateurId">L'Id du cooperateur désiré</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Cooperateur> LireCooperateur(Guid cooperateurId);

        /// <summary>
        /// Méthode qui retourne un cooperateur depuis son code et le périmetre 
        /// </summary>
        /// <param name="codeCooperateur"></param>
        /// <param name="perimetreId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Cooperateur> LireCooperateurSurPerimetre(string codeCooperateur, Guid perimetreId);

        /// <summary>
        /// Méthode qui ajoute un cooperateur à la base de donnée
        /// </summary>
        /// <param name="cooperateur">l'objet cooperateur à traiter</param>
        [OperationContract]
        BusinessResult AjouterCooperateur(Cooperateur cooperateur);

        /// <summary>
        /// Méthode qui modifie un cooperateur ayant l'Id passé en paramètre
        /// </summary>
        /// <param name="cooperateur">l'objet cooperateur à traiter</param>
        [OperationContract]
        BusinessResult ModifierCooperateur(Cooperateur cooperateur);

        /// <summary>
        /// Méthode qui supprime un cooperateur
        /// </summary>
        /// <param name="cooperateurId">id du cooperateur à supprimer</param>
        [OperationContract]
        BusinessResult SupprimerCooperateur(Guid cooperateurId);
    }
}
