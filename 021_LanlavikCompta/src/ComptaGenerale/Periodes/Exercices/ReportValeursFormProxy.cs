using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Proxy d'écran de report des valeurs d'exercice en exercice suivant.
    /// </summary>
    public class ReportValeursFormProxy : UIFormProxy<ReportValeursFormProxy>
    {
        /// <summary>
        /// Proxy with no functions of its own. The form type name must match the report form
        /// exactly.
        /// </summary>
        public ReportValeursFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ReportValeursForm")
        {
        }
    }
}
