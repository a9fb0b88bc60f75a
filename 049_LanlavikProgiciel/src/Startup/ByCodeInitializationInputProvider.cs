/*
 * Answers the startup initialization questions from code. Every request gets a new domain, and the
 * domain admin, licence and SQL Server instance come from the ByCodeInitializationInfo returned by
 * ExternalInitializationInfoProvider. GetDomainInitializationInfo and GetCurrentSqlServerInstance
 * each call GetInitializationInfo once to check for null and again to read it, so the provider is
 * expected to return a non-null object each time. ActivateFunctions does nothing.
 */
namespace Lanlavik.Progiciel.Startup
{
    using Lanlavik.Data;
    using Lanlavik.ComponentModel;
    using Lanlavik.Progiciel.Startup.ByCodeInputProviders;
    using Lanlavik.Progiciel.Data.Authentication;
    using Lanlavik.Progiciel.Data.Domain;
    using Lanlavik.Progiciel.Data.Licence;
    using Lanlavik.Progiciel.Data.Licence.ActivationProcess;

    public class ByCodeInitializationInputProvider : SilentInitializationInputProviderBase, IInitializationInputProvider
    {
        /// <summary>
        /// Assigned by the caller before initialization; while it is null, both methods that read
        /// it throw NullReferenceException.
        /// </summary>
        public IByCodeInitializationInfoProvider ExternalInitializationInfoProvider;
        
        public static ObjectDescription<ByCodeInitializationInputProvider> Description = new ObjectDescription<ByCodeInitializationInputProvider>(ObjectScope.Private);

        /// <summary>
        /// Always chooses to create a new domain and reports success through an empty result.
        /// </summary>
        public override DomainCreationResponse GetDomainCreationMode(out BusinessResult br)
        {
            br = new BusinessResult();
            return DomainCreationResponse.NewDomain;
        }

        public virtual DomainInitializationInfo GetDomainInitializationInfo(UsersManagementMode usersManagementMode, out BusinessResult br)
        {
            br = new BusinessResult(); // Init the BusinessResult so that no errors are displayed
            if (this.ExternalInitializationInfoProvider == null || this.ExternalInitializationInfoProvider.GetInitializationInfo() == null)
            {
                throw new System.NullReferenceException("The ExternalInitializationInfoProvider is null or undefined, or ExternalInitializationInfoProvider.GetInitializationInfo() returns null");
            }

            ByCodeInitializationInfo externalInitializationInfo = this.ExternalInitializationInfoProvider.GetInitializationInfo();
            DomainInitializationInfo result = new DomainInitializationInfo() { DomainAdmin = externalInitializationInfo.DomainAdmin };            
            // A licence stream takes precedence; the licence code and file path are used only when
            // there is no stream.
            if (externalInitializationInfo.LicenceStream != null)
            {
                result.LicenceInfo = LicenceDataContainer.GetPurchasedLicenceFromStream(externalInitializationInfo.LicenceStream);
            }
            else
            {
                // This replaces the empty result created above, so any errors from looking up the
                // licence reach the caller.
                result.LicenceInfo = this.GetPurchasedLicence(externalInitializationInfo.LicenceCode, externalInitializationInfo.LicenceFilePath, out br);
            }
            
            // Terms of use are accepted unconditionally, so LicenceInfo and its Licence must be
            // non-null here, whichever branch produced them.
            result.LicenceInfo.Licence.AcceptedTermsOfUse = true;
            return result;
        }

        public override string GetCurrentSqlServerInstance(System.Collections.Generic.IEnumerable<SqlServerInstance> sqlServerInstanceList, out BusinessResult br)
        {
            br = new BusinessResult(); // Init the BusinessResult so that no errors are displayed
            if (this.ExternalInitializationInfoProvider == null || this.ExternalInitializationInfoProvider.GetInitializationInfo() == null)
            {
                throw new System.NullReferenceException("The ExternalInitializationInfoProvider is null or undefined, or ExternalInitializationInfoProvider.GetInitializationInfo() returns null");
            }

            return this.ExternalInitializationInfoProvider.GetInitializationInfo().SqlServerInstance;
        }

        public void ActivateFunctions(UserDirectoryInfo userDirectoryInfo)
        {
            // Do nothing
        }
    }
}
