using System;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Classe représentant la migration de bases de données pour une application.
    /// </summary>
    public class MigrationBddParVersion : NotifieurCompositeExecutableSchemaMigrationBdd
    {
        #region Constructeur


        /// <summary>
        /// Constructeur de <see cref="MigrationBddParVersion"/>.
        /// </summary>
        /// <param name="version">La version</param>
        /// <param name="notifiable">Objet d'échanges de messages vers notificationView</param>
        public MigrationBddParVersion(Version version, NotifiableMigrationBdd notifiable)
            : base(notifiable)
        {
            // Stored but not read anywhere in this class.
            this._version = version;
        }
        #endregion

        #region Proprities

        private Version _version;

        #endregion
    }
}
