#if CLIENT
using System;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// <para>FR : Représentation de l'attribut Short dans le designer Paml</para>
    /// <para>EN : Attribute Short for Paml designer representation</para>
    /// </summary>
    public class ShortAttributeView : SingleValueAttributeView<ShortAttribute, short> { }
}
#endif
