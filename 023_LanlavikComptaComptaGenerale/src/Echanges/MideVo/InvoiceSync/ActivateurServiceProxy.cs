using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync
{
    /// <summary>
    /// Binds IActivateurService through ServiceProviderHelper; the parameterless constructor only
    /// calls the base constructor.
    /// </summary>
    public class ActivateurServiceProxy : ServiceModel.ServiceProviderHelper<IActivateurService>
    {
        public ActivateurServiceProxy() : base()
        {
        }
    }
}
