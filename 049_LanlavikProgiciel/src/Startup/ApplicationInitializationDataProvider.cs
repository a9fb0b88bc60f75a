namespace Lanlavik.Progiciel.Startup
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.Domain;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// <para>
    /// Provides methods to retrieve application initialization informations.
    /// </para>
    /// </summary>
    public class ApplicationInitializationDataProvider : BusinessDataProviderBase, IApplicationInitializationDataProvider
    {
        /// <summary>
        /// Provides the <see cref="ObjectDescription"/> for the type.
        /// </summary>
        public static readonly ObjectDescription<ApplicationInitializationDataProvider> Description = new ObjectDescription<ApplicationInitializationDataProvider>(ObjectScope.Application);

        /// <summary>
        /// <para>
        /// Gets all local SQL Server instances.
        /// </para>
        /// <para>
        /// In this context, a local instance is defined as an instance having the sqlservr.exe process
        /// running on the current machine, OR the instance of SQL Server Express 2008.
        /// </para>
        /// </summary>
        /// <param name="br">Returns the <see cref="BusinessResult"/>.</param>
        /// <returns></returns>
        public IEnumerable<string> GetSqlServerInstances(out BusinessResult br)
        {
            // The service result is passed straight through, including its out BusinessResult.
            return ServiceProviderHelper<IApplicationInitializationService>.Instance.GetSqlServerInstances(out br);
        }

        /// <summary>
        /// <para>
        /// Gets all local SQL Server instances.
        /// </para>
        /// <para>
        /// In this context, a local instance is defined as an instance having the sqlservr.exe process
        /// running on the current machine, OR the instance of SQL Server Express 2008.
        /// </para>
        /// </summary>
        /// <returns></returns>
        public BusinessResult<ReadOnlyCollection<SqlServerInstance>> GetSqlServerInstances()
        {
            // The result always has a BusinessResult; when the service returns null it is a fresh
            // one with a null Value.
            var br2 = new BusinessResult<ReadOnlyCollection<SqlServerInstance>>();
          
            var br = ServiceProviderHelper<IApplicationInitializationService>.Instance.GetSqlServerInstancesVersion();
            if (br != null)
            {
                // Errors are merged before the value is copied, so errors are kept even when the
                // value is null.
                br2.Merge(br);
                if (br.Value != null)
                {
                    // The list is copied, so later changes to the service's collection do not
                    // affect the returned one.
                    br2.Value = new ReadOnlyCollection<SqlServerInstance>(br.Value.ToList());
                }
            }

            return br2;
        }

        /// <summary>
        /// Retrieves the current SQL Server instance.
        /// </summary>
        /// <returns>The <see cref="SqlServerInstance"/>.</returns>
        public BusinessResult<SqlServerInstance> GetCurrentSqlServerInstance()
        {
            return ServiceProviderHelper<IApplicationInitializationService>.Instance.GetCurrentSqlServerInstance();
        }
    }
}
