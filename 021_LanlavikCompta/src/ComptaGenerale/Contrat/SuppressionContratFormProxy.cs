/*
 * Only binds UIFormProxy to the SuppressionContratForm type in the CO.ComptaGenerale.UI module,
 * adding no methods.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public class SuppressionContratFormProxy : UIFormProxy<SuppressionContratFormProxy>
    {
        public SuppressionContratFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Contrat.SuppressionContratForm")
        {
        }
    }
}
