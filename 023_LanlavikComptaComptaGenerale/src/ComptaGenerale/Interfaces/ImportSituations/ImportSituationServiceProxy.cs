/*
 * Binds IImportSituationService through ServiceProviderHelper; no fields, methods or overrides are
 * declared beyond the constructor.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations
{
    public class ImportSituationServiceProxy : ServiceModel.ServiceProviderHelper<IImportSituationService>
    {
        public ImportSituationServiceProxy() : base()
        {
        }
    }
}
