/*
 * Binds IImportDossierLongTreatmentService through ServiceProviderHelper; the class declares just
 * a constructor that calls the base with no arguments.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    public class ImportDossierLongTreatmentServiceProxy : ServiceModel.ServiceProviderHelper<IImportDossierLongTreatmentService>
    {
        public ImportDossierLongTreatmentServiceProxy() : base()
        {
        }
    }
}
