/*
 * Supplies startup authentication from code instead of user input. TryGetAuthenticationInfo asks
 * ExternalAuthenticationInfoProvider for a ByCodeAuthenticationInfo, passes its label back through
 * the ref domain data set label, and returns its client authentication info.
 */
namespace Lanlavik.Progiciel.Startup
{
    using System.Collections.Generic;

    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.Data.Domain;

    public class ByCodeAuthenticationInputProvider : SilentAuthenticationInputProviderBase
    {
        /// <summary>
        /// Must be assigned before authentication runs; TryGetAuthenticationInfo throws
        /// NullReferenceException while it is null.
        /// </summary>
        public IByCodeAuthenticationInfoProvider ExternalAuthenticationInfoProvider;
        
        public static ObjectDescription<ByCodeAuthenticationInputProvider> Description = new ObjectDescription<ByCodeAuthenticationInputProvider>(ObjectScope.Private);

        protected override ClientAuthenticationInfo TryGetAuthenticationInfo(IEnumerable<DomainContextInformation> currentApplicationDomainsList, AuthenticationInfo defaultAuthenticationInfo, ref string domainDataSetLabel, out BusinessResult br)
        {
            if (this.ExternalAuthenticationInfoProvider == null)
            {
                throw new System.NullReferenceException("You must define a ByCodeAuthenticationInfoProvider when using ByCodeAuthenticationinputProvider");
            }

            br = new BusinessResult(); // Init the BusinessResult so that no errors are displayed
            ByCodeAuthenticationInfo externalAuthenticationInfo = this.ExternalAuthenticationInfoProvider.GetAuthenticationInfo();
            // The provider's result must not be null; its label replaces whatever label the caller
            // passed in.
            domainDataSetLabel = externalAuthenticationInfo.DomainDataSetLabel;
            return externalAuthenticationInfo.AuthenticationInfo;
        }
    }
}
