/*
 * Binds IModeReglementCaisseService through ServiceProviderHelper; its only member is a
 * constructor that calls the base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    public class ModeReglementCaisseServiceProxy : ServiceModel.ServiceProviderHelper<IModeReglementCaisseService>
    {
        public ModeReglementCaisseServiceProxy() : base()
        {
        }
    }
}
