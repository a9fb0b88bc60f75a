/*
 * Binds IModeReglementCollaboratifService through ServiceProviderHelper; the class declares
 * nothing beyond a constructor forwarding to the base helper.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    public class ModeReglementCollaboratifServiceProxy : ServiceModel.ServiceProviderHelper<IModeReglementCollaboratifService>
    {
        public ModeReglementCollaboratifServiceProxy() : base()
        {
        }
    }
}
