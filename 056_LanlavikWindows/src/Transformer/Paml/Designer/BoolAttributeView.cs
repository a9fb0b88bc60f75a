#if CLIENT
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// <para>FR : Représentation de l'attribut Bool dans le designer Paml</para>
    /// <para>EN : Attribute Bool for Paml designer representation</para>
    /// </summary>
    public class BoolAttributeView : SingleValueAttributeView<BoolAttribute, bool> { }
}
#endif
