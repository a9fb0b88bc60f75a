/*
 * Binds ISecuriteSynchroService through ServiceProviderHelper; the constructor calls the base and
 * declares nothing else.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public class SecuriteSynchroServiceProxy : ServiceModel.ServiceProviderHelper<ISecuriteSynchroService>
    {
        public SecuriteSynchroServiceProxy() : base()
        {
        }
    }
}
