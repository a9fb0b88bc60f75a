/*
 * Binds IEchangesCollaboratifService through ServiceProviderHelper; the class declares nothing
 * beyond a constructor forwarding to base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public class EchangesCollaboratifServiceProxy : ServiceModel.ServiceProviderHelper<IEchangesCollaboratifService>
    {
        public EchangesCollaboratifServiceProxy() : base()
        {
        }
    }
}
