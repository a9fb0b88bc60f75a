/*
 * String attribute listing seven display modes in AutorizedValues: Default, TextOnly, ButtonOnly,
 * ButtonWithText, Image, Date and InForm. The named constructor chains here.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	public class ListDisplayModeEnumAttribute : StringAttribute
	{
		public ListDisplayModeEnumAttribute()
		{
			AutorizedValues.Add("Default");
			AutorizedValues.Add("TextOnly");
			AutorizedValues.Add("ButtonOnly");
			AutorizedValues.Add("ButtonWithText");
			AutorizedValues.Add("Image");
			AutorizedValues.Add("Date");
			AutorizedValues.Add("InForm");
		}
		public ListDisplayModeEnumAttribute(string name)
			: this()
		{
			this.Name = name;
		}
	}
}
