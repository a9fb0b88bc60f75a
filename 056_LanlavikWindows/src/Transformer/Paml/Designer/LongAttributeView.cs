#if CLIENT
using System;
using Lanlavik.Windows.Data;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// <para>FR : Représentation de l'attribut Long dans le designer Paml</para>
    /// <para>EN : Attribute Long for Paml designer representation</para>
    /// </summary>
    public class LongAttributeView : SingleValueAttributeView<LongAttribute, long> { }
}
#endif
