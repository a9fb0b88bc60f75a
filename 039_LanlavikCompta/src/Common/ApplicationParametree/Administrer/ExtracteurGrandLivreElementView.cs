/*
 * Designer view for the general ledger extractor: it uses the same Name-based documentation key as
 * the shared extractor view, but shows the IconeGrandLivreAnalytique icon instead of the export
 * icon.
 */
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows.Transformer.Paml.Designer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	public class ExtracteurGrandLivreElementView : ExtracteurComptableElementView
	{
        public override string DocumentationResourceId
        {
            get { return "ApplicationParametree.Administrer.BrameRioSchema." + Name + "AttributeDocumentation"; }
        }
        public override string IconResourceId
        {
            get { return "IconeGrandLivreAnalytique"; }
        }
	}
}
