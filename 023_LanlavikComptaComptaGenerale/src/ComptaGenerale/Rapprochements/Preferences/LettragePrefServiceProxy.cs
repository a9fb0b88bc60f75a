/*
 * Binds ILettragePrefService through ServiceProviderHelper; the parameterless constructor hands
 * construction to the base helper.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences
{
    public class LettragePrefServiceProxy : ServiceModel.ServiceProviderHelper<ILettragePrefService>
    {
        public LettragePrefServiceProxy() : base()
        {
        }
    }
}
