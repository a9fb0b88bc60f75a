/*
 * String attribute with Normal and Bold as AutorizedValues, added at construction.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	public class LabelWeightEnumAttribute : StringAttribute
	{
		public LabelWeightEnumAttribute()
		{
			AutorizedValues.Add("Normal");
			AutorizedValues.Add("Bold");
		}
		public LabelWeightEnumAttribute(string name)
			: this()
		{
			this.Name = name;
		}
	}
}
