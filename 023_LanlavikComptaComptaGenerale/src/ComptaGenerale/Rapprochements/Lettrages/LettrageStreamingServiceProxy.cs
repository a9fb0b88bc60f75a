/*
 * Binds ILettrageStreamingService through ServiceProviderHelper; construction is forwarded
 * unchanged and no other members exist here.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    public class LettrageStreamingServiceProxy : ServiceModel.ServiceProviderHelper<ILettrageStreamingService>
    {
        public LettrageStreamingServiceProxy() : base()
        {
        }
    }
}
