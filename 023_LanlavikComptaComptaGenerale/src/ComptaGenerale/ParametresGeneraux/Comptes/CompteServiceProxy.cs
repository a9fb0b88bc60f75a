/*
 * Binds ICompteService through ServiceProviderHelper; its body is one constructor that forwards to
 * the base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    public class CompteServiceProxy : ServiceModel.ServiceProviderHelper<ICompteService>
    {
        public CompteServiceProxy() : base()
        {
        }
    }
}
