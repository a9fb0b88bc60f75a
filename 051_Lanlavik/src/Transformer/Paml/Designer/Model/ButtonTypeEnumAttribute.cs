/*
 * String attribute whose AutorizedValues collection receives eight button type names when it is
 * constructed.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	public class ButtonTypeEnumAttribute : StringAttribute
	{
		public ButtonTypeEnumAttribute()
		{
			AutorizedValues.Add("OKButton");
			AutorizedValues.Add("CancelButton");
			AutorizedValues.Add("ApplyButton");
			AutorizedValues.Add("YesButton");
			AutorizedValues.Add("NoButton");
			AutorizedValues.Add("VideoButton");
			AutorizedValues.Add("UpButton");
			AutorizedValues.Add("DownButton");

		}

		/// <summary>
		/// Chains to the parameterless constructor, so this overload gets the same eight values.
		/// </summary>
		public ButtonTypeEnumAttribute(string name)
			: this()
		{
			this.Name = name;
		}
	}
}
