/*
 * Proxy for AnnulationArreteJournauxForm that passes the base class the module string and full
 * type name, and adds no calls.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    public class AnnulationArreteJournauxFormProxy : UIFormProxy<AnnulationArreteJournauxFormProxy>
    {
        public AnnulationArreteJournauxFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournauxForm")
        {
        }
    }
}
