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
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieManuelleDeclarationTVAForm"/>
    /// </summary>
    public class SaisieManuelleDeclarationTVAFormProxy : UIFormProxy<SaisieManuelleDeclarationTVAFormProxy>
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public SaisieManuelleDeclarationTVAFormProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieManuelleDeclarationTVAForm")
        {
        }
    }
}
