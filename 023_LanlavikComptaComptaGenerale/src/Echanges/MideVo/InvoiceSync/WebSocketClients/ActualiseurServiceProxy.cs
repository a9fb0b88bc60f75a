using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.WebSocketClients
{
    /// <summary>
    /// Binds IActualiseurService through ServiceProviderHelper; the class only closes the generic
    /// base over that contract type.
    /// </summary>
    public class ActualiseurServiceProxy : ServiceModel.ServiceProviderHelper<IActualiseurService>
    {
        public ActualiseurServiceProxy() : base()
        {
        }
    }
}
