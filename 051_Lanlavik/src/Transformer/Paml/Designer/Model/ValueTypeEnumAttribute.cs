/*
 * String attribute listing seven value type names in AutorizedValues: Text, Decimal, Double,
 * Currency, Int, Date and Bool. The named constructor chains here.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	public class ValueTypeEnumAttribute : StringAttribute
	{
		public ValueTypeEnumAttribute()
		{
			AutorizedValues.Add("Text");
			AutorizedValues.Add("Decimal");
			AutorizedValues.Add("Double");
			AutorizedValues.Add("Currency");
			AutorizedValues.Add("Int");
			AutorizedValues.Add("Date");
			AutorizedValues.Add("Bool");
		}
		public ValueTypeEnumAttribute(string name)
			: this()
		{
			this.Name = name;
		}
	}
}
