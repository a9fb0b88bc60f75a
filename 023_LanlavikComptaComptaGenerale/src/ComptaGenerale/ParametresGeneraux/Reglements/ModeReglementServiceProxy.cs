/*
 * Binds IModeReglementService through ServiceProviderHelper; the class adds nothing but a
 * forwarding constructor.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements
{
    public class ModeReglementServiceProxy : ServiceModel.ServiceProviderHelper<IModeReglementService>
    {
        public ModeReglementServiceProxy() : base()
        {
        }
    }
}
