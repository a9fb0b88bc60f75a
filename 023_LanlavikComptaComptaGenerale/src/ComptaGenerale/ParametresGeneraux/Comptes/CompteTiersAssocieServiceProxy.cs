/*
 * Binds ICompteTiersAssocieService through ServiceProviderHelper; no logic is added beyond calling
 * the base constructor.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    public class CompteTiersAssocieServiceProxy : ServiceModel.ServiceProviderHelper<ICompteTiersAssocieService>
    {
        public CompteTiersAssocieServiceProxy() : base()
        {
        }
    }
}
