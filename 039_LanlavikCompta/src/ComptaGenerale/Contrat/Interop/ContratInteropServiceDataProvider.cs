using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
using Lanlavik.Data;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop
{
    /// <summary>
    /// Service permettant de gérer les contrats
    /// </summary>
    public class ContratInteropServiceDataProvider : BusinessDataProviderBase
    {
        /// <summary>
        /// DataProvider des comptes contrat
        /// </summary>
        public CompteContratDataProvider CompteContratDatarovider
        {
            // Resolved on each access from the provider context.
            get { return InstanceFor<CompteContratDataProvider>(); }
        }

        /// <summary>
        /// DataProvider des comptes généraux
        /// </summary>
        public CompteDataProvider CompteDataProvider
        {
            // Data source for general accounts, resolved on each access.
            get { return InstanceFor<CompteDataProvider>(); }
        }
    }
}
