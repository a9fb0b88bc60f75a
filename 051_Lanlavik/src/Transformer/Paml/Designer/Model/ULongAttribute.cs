using System.Globalization;
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Classe décrivant un attribut qui comporte une valeur de ulong.
	/// </summary>
	public class ULongAttribute : SingleValueAttribute<ulong>
	{
		public ULongAttribute()
		{
		}

		public ULongAttribute(string name, ulong value)
			: base(name, value)
		{
		}
		public override void SetValueFromString(string value)
		{
			// Negative text throws OverflowException.
			Value = ulong.Parse(value, CultureInfo.CurrentCulture);
		}

		public override string GetStringFromValue()
		{
			return Value.ToString(CultureInfo.CurrentCulture);
		}

		public override ulong CreateDefaultValue()
		{
			return 0L;
		}
	}
}
