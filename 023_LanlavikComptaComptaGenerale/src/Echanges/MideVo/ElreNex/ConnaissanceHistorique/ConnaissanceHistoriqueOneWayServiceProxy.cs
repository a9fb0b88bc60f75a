/*
 * Binds IConnaissanceHistoriqueOneWayService through ServiceProviderHelper; the class itself
 * declares nothing beyond a constructor forwarding to base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique
{
    public class ConnaissanceHistoriqueOneWayServiceProxy : ServiceModel.ServiceProviderHelper<IConnaissanceHistoriqueOneWayService>
    {
        public ConnaissanceHistoriqueOneWayServiceProxy() : base()
        {
        }
    }
}
