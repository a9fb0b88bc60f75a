using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.TransfertFactures
{
    /// <summary>
    /// Binds ITransfertFactureService through ServiceProviderHelper; the class declares only a
    /// constructor forwarding to the base.
    /// </summary>
    public class TransfertFactureServiceProxy : ServiceModel.ServiceProviderHelper<ITransfertFactureService>
    {
        public TransfertFactureServiceProxy() : base()
        {
        }
    }
}
