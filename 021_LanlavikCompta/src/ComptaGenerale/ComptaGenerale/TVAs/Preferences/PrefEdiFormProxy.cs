using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences
{
    /// <summary>
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.PrefEdiForm"/>
    /// </summary>
    public class PrefEdiFormProxy : UIFormProxy<PrefEdiFormProxy>
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public PrefEdiFormProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.PrefEdiForm")
        {
        }
    }
}
