/*
 * Binds IConsultationTamponReleveBancaireService through ServiceProviderHelper; the constructor
 * passes no arguments and adds no logic of its own.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    public class ConsultationTamponReleveBancaireServiceProxy : ServiceModel.ServiceProviderHelper<IConsultationTamponReleveBancaireService>
    {
        public ConsultationTamponReleveBancaireServiceProxy() : base()
        {
        }
    }
}
