/*
 * Balance extractor element: the base constructor adds the shared accounting extractor attributes,
 * then this one appends a boolean ComptesAuxiliaires attribute.
 */
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class ExtracteurBalanceElement : ExtracteurComptableElement
    {
        public ExtracteurBalanceElement()
            : base()
        {
            Attributes.Add(new ComptesAuxiliairesAttribute("ComptesAuxiliaires"));
        }
    }
}
