using Lanlavik.Data;
using System.Data;                      // ADO .Net
using System.Data.Common;               // ADO .Net
using System.Data.SqlClient;            // ADO .Net
using Lanlavik.Data.Adapters.ADOnet;
using Lanlavik.ServiceModel;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data.Internal;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Description de l'adaptateur COMPTA
    /// </summary>
    public abstract class Adaptateur<TSelf> : BusinessDataProviderBase
        where TSelf : Adaptateur<TSelf>, new()
    {
        /// <summary>
        /// Each closed type TSelf gets its own static field, so every derived adapter has its own
        /// description.
        /// </summary>
        private static BusinessDataProviderDescription<TSelf> _description = new BusinessDataProviderDescription<TSelf>(ObjectScope.Local);

        /// <summary>
        /// Donne la description par defaut
        /// </summary>
        public static BusinessDataProviderDescription<TSelf> DefaultDescription
        {
            get { return _description; }
        }
    }
}
