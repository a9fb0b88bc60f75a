/*
 * String attribute with five AutorizedValues: None, Hidden, Collapsed, ReadOnly and ReadWrite.
 * They are filled in before the named constructor assigns Name.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	public class RightTypeEnumAttribute : StringAttribute
	{
		public RightTypeEnumAttribute()
		{
			AutorizedValues.Add("None");
			AutorizedValues.Add("Hidden");
			AutorizedValues.Add("Collapsed");
			AutorizedValues.Add("ReadOnly");
			AutorizedValues.Add("ReadWrite");
		}
		public RightTypeEnumAttribute(string name)
			: this()
		{
			this.Name = name;
		}
	}
}
