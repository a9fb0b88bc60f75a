/*
 * String attribute whose AutorizedValues are Normal and Underline, shared by both constructors.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	public class LabelDecorationEnumAttribute : StringAttribute
	{
		public LabelDecorationEnumAttribute()
		{
			AutorizedValues.Add("Normal");
			AutorizedValues.Add("Underline");
		}

		public LabelDecorationEnumAttribute(string name)
			: this()
		{
			this.Name = name;
		}
	}
}
