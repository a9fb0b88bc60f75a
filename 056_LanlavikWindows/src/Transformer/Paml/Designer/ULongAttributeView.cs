#if CLIENT
using System;
using Lanlavik.Windows.Data;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// <para>FR : Représentation de l'attribut ULONG dans le designer Paml</para>
    /// <para>EN : Attribute ULONG for Paml designer representation</para>
    /// </summary>
    public class ULongAttributeView : SingleValueAttributeView<ULongAttribute, ulong> { }
}
#endif
