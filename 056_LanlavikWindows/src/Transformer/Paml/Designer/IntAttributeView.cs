#if CLIENT
using System;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// <para>FR : Représentation de l'attribut Int dans le designer Paml</para>
    /// <para>EN : Attribute Int for Paml designer representation</para>
    /// </summary>
    public class IntAttributeView : SingleValueAttributeView<IntAttribute, int> { }
}
#endif
