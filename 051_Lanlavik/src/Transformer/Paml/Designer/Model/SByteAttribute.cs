using System.Globalization;
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Classe décrivant un attribut qui comporte une valeur de type signed byte.
	/// </summary>
	public class SByteAttribute : SingleValueAttribute<sbyte>
	{
		public SByteAttribute()
		{
		}

		public SByteAttribute(string name, sbyte value)
			: base(name, value)
		{
		}
		public override void SetValueFromString(string value)
		{
			// The range is -128..127. "200" throws OverflowException.
			Value = sbyte.Parse(value, CultureInfo.CurrentCulture);
		}

		public override string GetStringFromValue()
		{
			return Value.ToString(CultureInfo.CurrentCulture);
		}

		public override sbyte CreateDefaultValue()
		{
			return 0;
		}

	}
}
