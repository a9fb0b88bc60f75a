#if CLIENT
using System;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// <para>FR : Représentation de l'attribut DateTime dans le designer Paml</para>
    /// <para>EN : Attribute DateTime for Paml designer representation</para>
    /// </summary>
    public class DateTimeAttributeView : SingleValueAttributeView<DateTimeAttribute, DateTime> { }
}
#endif
