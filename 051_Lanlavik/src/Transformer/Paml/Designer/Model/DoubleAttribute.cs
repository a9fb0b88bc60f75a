/*
 * Single-value attribute holding a double. Unlike its CurrentCulture siblings, it parses and
 * prints with the invariant culture, so "1.5" reads the same on any machine.
 */
using System.Globalization;
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Classe décrivant un attribut qui comporte une valeur de type double.
	/// </summary>
	public class DoubleAttribute : SingleValueAttribute<double>
	{

		public DoubleAttribute()
		{
		}

		public DoubleAttribute(string name)
			: base(name)
		{
		}

		/// <summary>
		/// The long is widened to double on the way to base, so 9007199254740993 becomes
		/// 9007199254740992.
		/// </summary>
		public DoubleAttribute(string name, long value)
			: base(name, value)
		{
		}

		public override void SetValueFromString(string value)
		{
			Value = double.Parse(value, CultureInfo.InvariantCulture);
		}

		public override string GetStringFromValue()
		{
			return Value.ToString(CultureInfo.InvariantCulture);
		}

		public override double CreateDefaultValue()
		{
			return 0D;
		}

	}
}
