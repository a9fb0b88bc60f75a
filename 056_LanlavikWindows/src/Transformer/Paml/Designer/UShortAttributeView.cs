#if CLIENT
using System;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// <para>FR : Représentation de l'attribut UShort dans le designer Paml</para>
    /// <para>EN : Attribute UShort for Paml designer representation</para>
    /// </summary>
    public class UShortAttributeView : SingleValueAttributeView<UShortAttribute, ushort> { }
}
#endif
