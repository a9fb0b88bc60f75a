#if CLIENT
using System;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// <para>FR : Représentation de l'attribut Double dans le designer Paml</para>
    /// <para>EN : Attribute Double for Paml designer representation</para>
    /// </summary>
    public class DoubleAttributeView : SingleValueAttributeView<DoubleAttribute, double> { }
}
#endif
