/*
 * String attribute whose AutorizedValues are Normal and Italic, added at construction.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	public class LabelStyleEnumAttribute : StringAttribute
	{
		public LabelStyleEnumAttribute()
		{
			AutorizedValues.Add("Normal");
			AutorizedValues.Add("Italic");
		}
		public LabelStyleEnumAttribute(string name)
			: this()
		{
			this.Name = name;
		}
	}
}
