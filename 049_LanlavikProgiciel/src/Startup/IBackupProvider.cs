using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Domain;

namespace Lanlavik.Progiciel.Startup
{
    /// <summary>
    /// Interface qui permet de gerer la restauration et les sauvegardes au republier
    /// </summary>
    public interface IBackupProvider
    {
        /// <summary>
        /// Effectue la restauration de la base de données à partir d'un lieu défini par l'implémentation
        /// </summary>
        /// <returns>False si l'application réalise l'operation mais ne doit pas la faire</returns>
        bool RestoreNewDomain(ApplicationDescription applicationInfo, out BusinessResult br);

        /// <summary>
        /// Permet de sauvegarder la base lors de la création d'une base
        /// </summary>
        void AfterDomainCreated(DomainFilter createdDomainInfo);

        /// <summary>
        /// Permet de gerer la sauvegarde avant la fermeture d'une application
        /// </summary>
        bool BeforeDomainClosed();
    }
}
