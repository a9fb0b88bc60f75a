using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieAcompteTVAForm"/>
    /// </summary>
    public class SaisieAcompteTVAFormProxy : UIFormProxy<SaisieAcompteTVAFormProxy>
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public SaisieAcompteTVAFormProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieAcompteTVAForm")
        {
        }
    }
}
