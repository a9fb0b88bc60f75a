/*
 * Binds UIFormProxy to the ImportContratForm type in the CO.ComptaGenerale.UI module, with no
 * methods added.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public class ImportContratFormProxy : UIFormProxy<ImportContratFormProxy>
    {
        public ImportContratFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Contrat.ImportContratForm")
        {
        }
    }
}
