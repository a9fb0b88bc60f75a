/*
 * Single-value attribute holding a ushort, parsed and printed with the current culture. Its
 * starting value comes from the (name, value) constructor or from SetValueFromString.
 */
using System.Globalization;
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Classe décrivant un attribut qui comporte une valeur de ushort.
	/// </summary>
	public class UShortAttribute : SingleValueAttribute<ushort>
	{
		public UShortAttribute()
		{
		}

		public UShortAttribute(string name, ushort value)
			: base(name, value)
		{
		}
		public override void SetValueFromString(string value)
		{
			// ushort.Parse throws OverflowException for negatives and for values above 65535.
			Value = ushort.Parse(value, CultureInfo.CurrentCulture);
		}

		public override string GetStringFromValue()
		{
			return Value.ToString(CultureInfo.CurrentCulture);
		}

		public override ushort CreateDefaultValue()
		{
			return 0;
		}
	}
}
