/*
 * Proxy for AidePlanificationTachesForm that passes the base class the module string and full type
 * name, and adds no calls.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    public class AidePlanificationTachesFormProxy : UIFormProxy<AidePlanificationTachesFormProxy>
    {
        public AidePlanificationTachesFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Preferences.AidePlanificationTachesForm")
        {
        }
    }
}
