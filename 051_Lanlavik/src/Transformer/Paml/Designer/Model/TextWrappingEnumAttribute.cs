/*
 * String attribute with Wrap and NoWrap as AutorizedValues; the named constructor runs this first.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	public class TextWrappingEnumAttribute : StringAttribute
	{
		public TextWrappingEnumAttribute()
		{
			AutorizedValues.Add("Wrap");
			AutorizedValues.Add("NoWrap");
		}
		public TextWrappingEnumAttribute(string name)
			: this()
		{
			this.Name = name;
		}
	}
}
