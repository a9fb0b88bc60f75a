/*
 * Binds IImportDossierStreamingService through ServiceProviderHelper; the class only closes the
 * generic base over that contract.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    public class ImportDossierStreamingServiceProxy : ServiceModel.ServiceProviderHelper<IImportDossierStreamingService>
    {
        public ImportDossierStreamingServiceProxy() : base()
        {
        }
    }
}
