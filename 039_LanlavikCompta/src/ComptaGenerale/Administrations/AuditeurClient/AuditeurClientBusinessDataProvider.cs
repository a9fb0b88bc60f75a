using Lanlavik.Compta.AuditeurClient;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient
{
    /// <summary>
    ///BusinessDataProvider AuditeurClient REF_TECH_PGE
    /// </summary>
    public partial class AuditeurClientBusinessDataProvider : BusinessDataProviderBase, IAuditeurClientDataProvider
    {
        #region Propriétés

        /// <summary>
        /// BusinessDataProvider instantié comme Singleton
        /// </summary>
        protected static ObjectScope Scope
        {
            // Read once, when the static Description field is initialized, so the provider is
            // described with singleton scope.
            get { return ObjectScope.Application; }
        }
        #endregion

        /// <summary>
        /// Description du BusinessDataProvider.
        /// </summary>
        public static readonly BusinessDataProviderDescription<AuditeurClientBusinessDataProvider> Description = new BusinessDataProviderDescription<AuditeurClientBusinessDataProvider>(Scope);

        /// <summary>
        /// Indique la méthode permettant d'auditer l'application.
        /// </summary>
        public void AuditerApplication()
        {
            // Passes the application's debug-mode flag. What changes in each mode is decided by
            // AuditeurClientManager.
            AuditeurClientManager.AuditerApplication(Lanlavik.Progiciel.Windows.Application.Current.IsDebugMode);
        }
    }
}
