/*
 * Binds IConnaissanceHistoriqueService through ServiceProviderHelper; the constructor only
 * forwards to the base and adds no members.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique
{
    public class ConnaissanceHistoriqueServiceProxy : ServiceModel.ServiceProviderHelper<IConnaissanceHistoriqueService>
    {
        public ConnaissanceHistoriqueServiceProxy() : base()
        {
        }
    }
}
