#if CLIENT
using System;
using Lanlavik.Windows.Data;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// <para>FR : Représentation de l'attribut Decimal dans le designer Paml</para>
    /// <para>EN : Attribute Decimal for Paml designer representation</para>
    /// </summary>
    public class DecimalAttributeView : SingleValueAttributeView<DecimalAttribute, decimal> { }
}
#endif
