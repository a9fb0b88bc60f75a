using System.Globalization;
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Classe décrivant un attribut qui comporte une valeur de type byte.
	/// </summary>
	public class UByteAttribute : SingleValueAttribute<byte>
	{
		public UByteAttribute()
		{
		}

		public UByteAttribute(string name, byte value)
			: base(name, value)
		{
		}

		public override void SetValueFromString(string value)
		{
			// The range is 0..255. Negative text throws OverflowException.
			Value = byte.Parse(value, CultureInfo.CurrentCulture);
		}

		public override string GetStringFromValue()
		{
			return Value.ToString(CultureInfo.CurrentCulture);
		}

		public override byte CreateDefaultValue()
		{
			return 0;
		}

	}
}
