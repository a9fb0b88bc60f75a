/*
 * Writes an XML comment for any node it receives, holding "Noeud inconnu : " plus the node name,
 * e.g. "Noeud inconnu : Foo", and returns true without producing any control.
 */
using Lanlavik.Transformer.Paml;
using Lanlavik.Windows.Transformer.Paml;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Controls;
using System.Xml;


namespace Lanlavik.Windows.Transformer.Paml
{
    public class UnknownMarkupTemplate : UnknownMarkupTemplateBase<PamlToXamlTransformer>
    {
        public override bool Transform(XmlNode node)
        {
            Transformer.Result.WriteComment("Noeud inconnu : " + node.Name);
            return true;
        }
    }
}
