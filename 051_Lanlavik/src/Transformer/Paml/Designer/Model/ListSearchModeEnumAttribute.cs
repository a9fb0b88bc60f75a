/*
 * String attribute offering Filter and Search as AutorizedValues; the named constructor runs this
 * first.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	public class ListSearchModeEnumAttribute : StringAttribute
	{
		public ListSearchModeEnumAttribute()
		{
			AutorizedValues.Add("Filter");
			AutorizedValues.Add("Search");
		}
		public ListSearchModeEnumAttribute(string name)
			: this()
		{
			this.Name = name;
		}
	}
}
