/*
 * Binds IPrefGeneraleService through ServiceProviderHelper; the constructor forwards to the base
 * and declares nothing else.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences
{
    public class PrefGeneraleServiceProxy : ServiceModel.ServiceProviderHelper<IPrefGeneraleService>
    {
        public PrefGeneraleServiceProxy() : base()
        {
        }
    }
}
