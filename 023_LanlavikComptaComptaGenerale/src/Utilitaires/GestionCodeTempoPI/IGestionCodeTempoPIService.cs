using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.DemanderCodeTempoPI;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.GestionCodeTempoPI
{
    /// <summary>
    /// Interface de daclaration des méthodes de gestion de CodeTempoPI
    /// </summary>
    [ServiceContract()]
    [StandardFaults()]
    public interface IGestionCodeTempoPIService : IServiceBase
    {
        /// <summary>
        /// Permet de créer un code Temporaire et le stocker en base
        /// </summary>
        /// <param name="domaineId">Identifiant du domain à récupérer</param>
        /// <returns>Retourne le code temporaire ainsi que sa date d'expiration</returns>
        [OperationContract]
        BusinessResult<CodeTemporaire> DemanderCodeTempoPI(int domaineId);

        /// <summary>
        /// Permet de créer un code Temporaire pour la procédure de changement de poste sur PI
        /// </summary>
        /// <param name="domaineId">domaine</param>
        /// <returns>Retourne le code temporaire ainsi que sa date d'expiration</returns>
        [OperationContract]
        BusinessResult<CodeTemporaire> DemanderCodeTempoChangementPostePI(int domaineId);

        /// <summary>
        /// Permet de demander l'authentification en fournissant le code temporaire
        /// </summary>
        /// <param name="codeTempo">Le code Temporaire fournit</param>
        /// <param name="domaineId">Identifiant du domain, cela permet de différencier leurs clés d'accès</param>
        /// <returns>Retourne un businessResult en cas d'erreur</returns>
        [OperationContract]
        BusinessResult DemanderAuthentificationPIViaCodeTempo(int domaineId, string codeTempo);
    }
}
