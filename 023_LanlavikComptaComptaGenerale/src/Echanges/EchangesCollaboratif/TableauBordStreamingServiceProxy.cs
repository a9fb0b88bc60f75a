/*
 * Binds ITableauBordStreamingService through ServiceProviderHelper; construction is forwarded
 * unchanged and nothing else is declared here.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public class TableauBordStreamingServiceProxy : ServiceModel.ServiceProviderHelper<ITableauBordStreamingService>
    {
        public TableauBordStreamingServiceProxy() : base()
        {
        }
    }
}
