#if CLIENT
using System;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// <para>FR : Représentation de l'attribut UByte dans le designer Paml</para>
    /// <para>EN : Attribute UByte for Paml designer representation</para>
    /// </summary>
    public class UByteAttributeView : SingleValueAttributeView<UByteAttribute, byte> { }
}
#endif
