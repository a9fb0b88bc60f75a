/*
 * Binds UIFormProxy to the ContratPrefForm type in the CO.ComptaGenerale.UI module, with no
 * methods added.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public class ContratPrefFormProxy : UIFormProxy<ContratPrefFormProxy>
    {
        public ContratPrefFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.ComptaGenerale.Contrat.ContratPrefForm")
        {
        }
    }
}
