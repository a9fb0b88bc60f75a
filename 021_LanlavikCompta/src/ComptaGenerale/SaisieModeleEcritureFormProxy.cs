/*
 * Proxy whose target is SaisieEcritureModeleForm in the ComptaGenerale.Ecritures namespace rather
 * than a form in this namespace.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale
{
    public class SaisieModeleEcritureFormProxy : UIFormProxy<SaisieModeleEcritureFormProxy>
    {
        public SaisieModeleEcritureFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModeleForm")
        {
        }
    }
}
