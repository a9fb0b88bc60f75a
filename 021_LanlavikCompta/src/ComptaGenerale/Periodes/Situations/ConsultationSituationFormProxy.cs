/*
 * Proxy for ConsultationSituationForm that gives the base class the module string and full type
 * name, and adds no calls.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Situations
{
    public class ConsultationSituationFormProxy : UIFormProxy<ConsultationSituationFormProxy>
    {
        public ConsultationSituationFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Periodes.Situations.ConsultationSituationForm")
        {
        }
    }
}
