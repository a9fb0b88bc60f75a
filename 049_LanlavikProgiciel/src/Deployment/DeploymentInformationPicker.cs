/*
 * Supplies installation facts for the user environment. GetAnInformation maps each requested item
 * to a value from the SetupInfos of the updater service's current provider, which GetSetupInfos
 * fetches once and keeps.
 */
using System.Globalization;
using Lanlavik.Data.Deployment;
using Lanlavik.Diagnostics;
using Lanlavik.Security;

namespace Lanlavik.Progiciel.Deployment
{
    internal class DeploymentInformationPicker : UserEnvironmentInformationPicker
    {
        #region members

        private SetupInfos _setupInfos; 

        #endregion //members

        protected override string GetAnInformation(UserEnvironmentInformation information)
        {
            // Layer values are formatted with the invariant culture, while the model id uses its
            // default ToString; any other item yields an empty string.
            switch (information)
            {
                case UserEnvironmentInformation.ClientInstalled:
                    return this.GetSetupInfos().ClientLayer.ToString(CultureInfo.InvariantCulture);
                case UserEnvironmentInformation.ServiceInstalled:
                    return this.GetSetupInfos().ServiceLayer.ToString(CultureInfo.InvariantCulture);
                case UserEnvironmentInformation.DatabaseInstalled:
                    return this.GetSetupInfos().DatabaseLayer.ToString(CultureInfo.InvariantCulture);
                case UserEnvironmentInformation.ModelId:
                    return this.GetSetupInfos().ModeleId.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the setup infos.
        /// </summary>
        /// <returns> setup infos or new one</returns>
        private SetupInfos GetSetupInfos()
        {
            // While no provider infos are available, a fresh empty SetupInfos is returned without
            // being stored, so later calls retry the lookup.
            if (this._setupInfos == null && UpdaterServiceProxy.CurrentProviderInfos != null)
            {
                this._setupInfos = UpdaterServiceProxy.CurrentProviderInfos.SetupInfos;
            }
            return this._setupInfos ?? new SetupInfos();
        }
    }
}
