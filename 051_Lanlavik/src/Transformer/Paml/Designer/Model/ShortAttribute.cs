using System.Globalization;
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Classe décrivant un attribut qui comporte une valeur de short.
	/// </summary>
	public class ShortAttribute : SingleValueAttribute<short>
	{
		public ShortAttribute()
		{
		}

		public ShortAttribute(string name, short value)
			: base(name, value)
		{
		}
		public override void SetValueFromString(string value)
		{
			// The range is -32768..32767. Values outside it throw OverflowException.
			Value = short.Parse(value, CultureInfo.CurrentCulture);
		}

		public override string GetStringFromValue()
		{
			return Value.ToString(CultureInfo.CurrentCulture);
		}

		public override short CreateDefaultValue()
		{
			return 0;
		}

	}
}
