/*
 * Binds IConsultationLettrageService through ServiceProviderHelper; the class only closes the
 * generic base over that contract.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    public class ConsultationLettrageServiceProxy : ServiceModel.ServiceProviderHelper<IConsultationLettrageService>
    {
        public ConsultationLettrageServiceProxy() : base()
        {
        }
    }
}
