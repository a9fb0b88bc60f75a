using System.ServiceModel;
namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Interface de service de configuration du domaine de l'utilisateur en cours.
    /// </summary>
    public interface IDomaineOneWayService
    {
        /// <summary>
        /// Initialiser le domaine avec la licence pour rechercher les parametres métier spécifique à un client.
        /// </summary>
        void InitialiserDomaine();
    }
}
