using Lanlavik.Data;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Classe représentant la migration de bases de données pour une application.
    /// </summary>
    public class MigrationBddParApplication : NotifieurCompositeExecutableSchemaMigrationBdd
    {
        #region Propriété Application

        /// <summary>
        /// Application
        /// </summary>
        public Common.Application Application
        {
            get;
            protected set;
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur de <see cref="MigrationBddParApplication"/>.
        /// </summary>
        /// <param name="application">Nom de l'application</param>
        /// <param name="notifiable">Objet d'échanges de messages vers notificationView</param>
        public MigrationBddParApplication(Common.Application application, NotifiableMigrationBdd notifiable)
            : base(notifiable)
        {
            // Stored as given; null is not rejected.
            Application = application;
        }

        #endregion
    }
}
