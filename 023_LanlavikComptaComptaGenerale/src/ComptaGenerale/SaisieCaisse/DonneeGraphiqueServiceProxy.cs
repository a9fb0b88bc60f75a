/*
 * Binds IDonneeGraphiqueService through ServiceProviderHelper; the class only closes the generic
 * base over that contract.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    public class DonneeGraphiqueServiceProxy : ServiceModel.ServiceProviderHelper<IDonneeGraphiqueService>
    {
        public DonneeGraphiqueServiceProxy() : base()
        {
        }
    }
}
