#if CLIENT
using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using System.Windows.Media;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// <para>FR : Représentation de l'attribut Color dans le designer Paml</para>
    /// <para>EN : Attribute Color for Paml designer representation</para>
    /// </summary>
    public class ColorAttributeView : SingleValueAttributeView<ColorAttribute, Color> { }
}
#endif
