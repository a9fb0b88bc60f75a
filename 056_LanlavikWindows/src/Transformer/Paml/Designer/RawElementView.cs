/*
 * Displays a raw element in the designer with its name wrapped in tildes and a fixed icon
 * resource.
 */
namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    public class RawElementView : RawElementView<Lanlavik.Transformer.Paml.Designer.Model.RawElement>
    {
    }
    public class RawElementView<TElement> : ElementBaseView<TElement> where TElement : Lanlavik.Transformer.Paml.Designer.Model.RawElement
    {
        /// <summary>
        /// A name Foo shows as ~Foo~.
        /// </summary>
        public override string Label => "~" + Name + "~";

        public override string IconResourceId => "IconeFavoris";
    }
}
