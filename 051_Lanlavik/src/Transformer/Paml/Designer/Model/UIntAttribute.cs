using System.Globalization;
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Classe décrivant un attribut qui comporte une valeur de uint.
	/// </summary>
	public class UIntAttribute : SingleValueAttribute<uint>
	{
		public UIntAttribute()
		{
		}

		public UIntAttribute(string name, uint value)
			: base(name, value)
		{
		}
		public override void SetValueFromString(string value)
		{
			// The range is 0..4294967295. Negative text throws.
			Value = uint.Parse(value, CultureInfo.CurrentCulture);
		}

		public override string GetStringFromValue()
		{
			return Value.ToString(CultureInfo.CurrentCulture);
		}

		public override uint CreateDefaultValue()
		{
			return 0;
		}
	}
}
