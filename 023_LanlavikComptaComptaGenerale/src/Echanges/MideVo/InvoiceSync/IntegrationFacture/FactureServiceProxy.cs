using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IntegrationFacture
{
    /// <summary>
    /// Binds IFactureService through ServiceProviderHelper; the class adds nothing beyond its
    /// forwarding constructor.
    /// </summary>
    public class FactureServiceProxy : ServiceModel.ServiceProviderHelper<IFactureService>
    {
        public FactureServiceProxy() : base()
        {
        }
    }
}
