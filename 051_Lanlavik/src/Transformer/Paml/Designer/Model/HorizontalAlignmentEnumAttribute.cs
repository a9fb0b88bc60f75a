/*
 * String attribute offering Center, Left, Right and Stretch as AutorizedValues; the named overload
 * runs the parameterless constructor first.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	public class HorizontalAlignmentEnumAttribute : StringAttribute
	{
		public HorizontalAlignmentEnumAttribute()
		{
			AutorizedValues.Add("Center");
			AutorizedValues.Add("Left");
			AutorizedValues.Add("Right");
			AutorizedValues.Add("Stretch");
		}

		public HorizontalAlignmentEnumAttribute(string name)
			: this()
		{
			this.Name = name;
		}
	}
}
