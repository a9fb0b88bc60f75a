/*
 * String attribute listing Horizontal and Vertical as AutorizedValues, filled by both
 * constructors.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	public class LabelOrientationEnumAttribute : StringAttribute
	{
		public LabelOrientationEnumAttribute()
		{
			AutorizedValues.Add("Horizontal");
			AutorizedValues.Add("Vertical");
		}
		public LabelOrientationEnumAttribute(string name)
			: this()
		{
			this.Name = name;
		}
	}
}
