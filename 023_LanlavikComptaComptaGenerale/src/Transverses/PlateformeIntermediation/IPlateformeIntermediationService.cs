using Lanlavik.Compta.Plateforme.Accesseurs.Transverses;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.ServiceModel;
using AccesExterneCompta = Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.AccesExterne;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation
{
    /// <summary>
    /// Interface de service concernant les consultations à la Plateforme d'Intermédiation (authentification, enregistrement)
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IPlateformeIntermediationService : IServiceBase, ISecretServiceV1
	{
        /// <summary>
        /// Enregistrement de la clé de récuperation de données à la PI
        /// </summary>
        /// <param name="accesPI">données de la demande d'accès</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult EnregistrerClePI(AccesExterneCompta accesPI);

        /// <summary>
        /// Désactive la clé d'accès de la plate-forme d'intermédiation pour un domaine donné
        /// </summary>
        /// <param name="domaineId">Identifinat du domaine d'activité externe</param>
        [OperationContract]
        BusinessResult DesactiverClePI(int domaineId);

        /// <summary>
        /// Permet d'obtenir le dernier accès externe chiffré
        /// </summary>
        /// <returns>Accès externe</returns>
        [OperationContract]
        BusinessResult<AccesExterneCompta> ObtenirAccesExterneChiffre();

        /// <summary>
        /// Permet d'obtenir l'accès externe chiffré pour un domaine donné
        /// </summary>
        /// <param name="domaineId">Identifinat du domaine d'activité externe</param>
        /// <returns>Accès externe</returns>
        [OperationContract]
        BusinessResult<AccesExterneCompta> ObtenirAccesExterneChiffrePourUnDomaine(int domaineId);
    }
}
