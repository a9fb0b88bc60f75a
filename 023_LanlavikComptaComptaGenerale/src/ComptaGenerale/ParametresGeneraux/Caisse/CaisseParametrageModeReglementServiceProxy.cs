/*
 * Binds ICaisseParametrageModeReglementService through ServiceProviderHelper; the constructor
 * forwards to the base and declares no other members.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse
{
    public class CaisseParametrageModeReglementServiceProxy : ServiceModel.ServiceProviderHelper<ICaisseParametrageModeReglementService>
    {
        public CaisseParametrageModeReglementServiceProxy() : base()
        {
        }
    }
}
