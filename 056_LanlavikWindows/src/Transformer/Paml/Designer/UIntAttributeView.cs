#if CLIENT
using System;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// <para>FR : Représentation de l'attribut UInt dans le designer Paml</para>
    /// <para>EN : Attribute UInt for Paml designer representation</para>
    /// </summary>
    public class UIntAttributeView : SingleValueAttributeView<UIntAttribute, uint> { }
}
#endif
