/*
 * String attribute with Auto, Denied and OnlyKnownValue as AutorizedValues, added by the
 * parameterless constructor.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	public class ListInputModeEnumAttribute : StringAttribute
	{
		public ListInputModeEnumAttribute()
		{
			AutorizedValues.Add("Auto");
			AutorizedValues.Add("Denied");
			AutorizedValues.Add("OnlyKnownValue");
		}
		public ListInputModeEnumAttribute(string name)
			: this()
		{
			this.Name = name;
		}
	}
}
