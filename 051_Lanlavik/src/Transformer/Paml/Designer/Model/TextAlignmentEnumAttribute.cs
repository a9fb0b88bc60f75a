/*
 * String attribute offering Center, Justify, Left and Right as AutorizedValues, filled for both
 * constructors.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	public class TextAlignmentEnumAttribute : StringAttribute
	{
		public TextAlignmentEnumAttribute()
		{
			AutorizedValues.Add("Center");
			AutorizedValues.Add("Justify");
			AutorizedValues.Add("Left");
			AutorizedValues.Add("Right");
		}
		public TextAlignmentEnumAttribute(string name)
			: this()
		{
			this.Name = name;
		}
	}
}
