/*
 * Binds IRubriqueService through ServiceProviderHelper; the parameterless constructor only calls
 * the base constructor.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    public class RubriqueServiceProxy : ServiceModel.ServiceProviderHelper<IRubriqueService>
    {
        public RubriqueServiceProxy() : base()
        {
        }
    }
}
