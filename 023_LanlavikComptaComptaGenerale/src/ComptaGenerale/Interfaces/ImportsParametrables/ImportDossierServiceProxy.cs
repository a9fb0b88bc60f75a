/*
 * Binds IImportDossierService through ServiceProviderHelper; construction is forwarded to the base
 * and nothing else is added.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    public class ImportDossierServiceProxy : ServiceModel.ServiceProviderHelper<IImportDossierService>
    {
        public ImportDossierServiceProxy() : base()
        {
        }
    }
}
