/*
 * String attribute with Center, Top, Bottom and Stretch as AutorizedValues; the named overload
 * runs this constructor first.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	public class VerticalAlignmentEnumAttribute : StringAttribute
	{
		public VerticalAlignmentEnumAttribute()
		{
			AutorizedValues.Add("Center");
			AutorizedValues.Add("Top");
			AutorizedValues.Add("Bottom");
			AutorizedValues.Add("Stretch");
		}
		public VerticalAlignmentEnumAttribute(string name)
			: this()
		{
			this.Name = name;
		}
	}
}
