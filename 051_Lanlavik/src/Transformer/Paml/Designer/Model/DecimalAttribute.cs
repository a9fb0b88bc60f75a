using System.Globalization;
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Classe décrivant un attribut qui comporte une valeur de type decimal.
	/// </summary>
	public class DecimalAttribute : SingleValueAttribute<decimal>
	{
		public DecimalAttribute()
		{
		}

		public DecimalAttribute(string name, decimal value)
			: base(name, value)
		{
		}

		public override void SetValueFromString(string value)
		{
			// Uses the current culture, so the decimal separator follows the machine's settings.
			// For example "1,5" parses under a French culture but not under English.
			Value = decimal.Parse(value, CultureInfo.CurrentCulture);
		}

		public override string GetStringFromValue()
		{
			return Value.ToString(CultureInfo.CurrentCulture);
		}

		public override decimal CreateDefaultValue()
		{
			return decimal.Zero;
		}

	}
}
