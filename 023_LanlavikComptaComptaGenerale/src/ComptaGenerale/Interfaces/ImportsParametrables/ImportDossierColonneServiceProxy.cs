/*
 * Binds IImportDossierColonneService through ServiceProviderHelper; the parameterless constructor
 * only hands construction to the base helper.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    public class ImportDossierColonneServiceProxy : ServiceModel.ServiceProviderHelper<IImportDossierColonneService>
    {
        public ImportDossierColonneServiceProxy() : base()
        {
        }
    }
}
