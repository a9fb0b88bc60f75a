/*
 * Single-value attribute holding a long. It parses and formats with the current culture, so text
 * written by GetStringFromValue reads back through SetValueFromString under that culture.
 */
using System.Globalization;
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Classe décrivant un attribut qui comporte une valeur de long.
	/// </summary>
	public class LongAttribute : SingleValueAttribute<long>
	{

		#region Constructors

		public LongAttribute()
		{
		}

		public LongAttribute(string name, long value)
			: base(name, value)
		{
		}
		#endregion

		#region Default value

		public override long CreateDefaultValue()
		{
			return 0L;
		}
		#endregion

		/// <summary>
		/// Only white space and a sign are allowed, so group separators throw FormatException;
		/// values beyond 9223372036854775807 throw OverflowException.
		/// </summary>
		public override void SetValueFromString(string value)
		{
			Value = long.Parse(value, CultureInfo.CurrentCulture);
		}

		public override string GetStringFromValue()
		{
			return Value.ToString(CultureInfo.CurrentCulture);
		}

	}
}
