#if CLIENT
using System;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// <para>FR : Représentation de l'attribut SByte dans le designer Paml</para>
    /// <para>EN : Attribute SByte for Paml designer representation</para>
    /// </summary>
    public class SByteAttributeView : SingleValueAttributeView<SByteAttribute, sbyte> { }
}
#endif
