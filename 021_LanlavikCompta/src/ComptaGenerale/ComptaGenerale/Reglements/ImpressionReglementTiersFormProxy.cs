using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ImpressionReglementTiersForm"/>
    /// </summary>
    public class ImpressionReglementTiersFormProxy : UIFormProxy<ImpressionReglementTiersFormProxy>
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public ImpressionReglementTiersFormProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ImpressionReglementTiersForm")
        {
        }
    }
}
