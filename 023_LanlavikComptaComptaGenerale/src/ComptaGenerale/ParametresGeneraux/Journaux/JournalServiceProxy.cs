/*
 * Binds IJournalService through ServiceProviderHelper; construction is passed to the base and no
 * members are added.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    public class JournalServiceProxy : ServiceModel.ServiceProviderHelper<IJournalService>
    {
        public JournalServiceProxy() : base()
        {
        }
    }
}
