/*
 * Binds ILettrageService through ServiceProviderHelper; its only member is a constructor
 * forwarding to base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    public class LettrageServiceProxy : ServiceModel.ServiceProviderHelper<ILettrageService>
    {
        public LettrageServiceProxy() : base()
        {
        }
    }
}
