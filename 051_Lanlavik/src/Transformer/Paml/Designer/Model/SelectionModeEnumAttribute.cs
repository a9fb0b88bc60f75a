/*
 * String attribute offering Single and Extended as AutorizedValues; the named constructor runs
 * this first.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	public class SelectionModeEnumAttribute : StringAttribute
	{
		public SelectionModeEnumAttribute()
		{
			AutorizedValues.Add("Single");
			AutorizedValues.Add("Extended");
		}
		public SelectionModeEnumAttribute(string name)
			: this()
		{
			this.Name = name;
		}
	}
}
