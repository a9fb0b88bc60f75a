using Lanlavik.Progiciel.Data;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Réponse <see cref="SaisieMigrationDeBasesForm" />.
    /// </summary>
    public class ReponseBaseMigration
    {
        /// <summary>
        /// DomaineInitializationInfo
        /// </summary>
        public Lanlavik.Progiciel.Data.Domain.DomainInitializationInfo DomaineInitialisationInfo { get; set; }

        /// <summary>
        /// Action appliquée sur la base de données.
        /// </summary>
        public ActionBaseMigration Action { get; set; }

        /// <summary>
        /// Indique si l'utilisateur a annulé la saisie ou non.
        /// </summary>
        public bool SaisieAnnulee { get; set; }
    }
}
