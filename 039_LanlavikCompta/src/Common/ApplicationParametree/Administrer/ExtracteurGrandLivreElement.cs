/*
 * General ledger extractor element: after the shared extractor attributes from the base
 * constructor, it adds Lettrage, Pointage, QualifiantMouvement and CodeDevise attributes, each
 * named from the ExtracteurGrandLivre constants.
 */
using Lanlavik.Transformer.Paml.Designer.Model;
using static Lanlavik.Compta.Common.ApplicationParametree.Commun.PamlDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class ExtracteurGrandLivreElement : ExtracteurComptableElement
    {
        public ExtracteurGrandLivreElement()
            : base()
        {
            Attributes.Add(new LettrageAttribute(ExtracteurGrandLivre.Lettrage));
            Attributes.Add(new PointageAttribute(ExtracteurGrandLivre.Pointage));
            Attributes.Add(new QualifiantMouvementAttribute(ExtracteurGrandLivre.Mouvement));
            Attributes.Add(new CodeDeviseAttribute(ExtracteurGrandLivre.Devise));
        }
    }
}
