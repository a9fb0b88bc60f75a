/*
 * Single-value attribute holding a DateTime. It is parsed and printed with the current culture, so
 * the same text may read differently under other regional settings.
 */
using System;
using System.Globalization;
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	public class DateTimeAttribute : SingleValueAttribute<DateTime>
	{
		#region Constructors

		public DateTimeAttribute()
		{
		}

		public DateTimeAttribute(string name, DateTime value)
			: base(name, value)
		{
		}

		#endregion

		#region Default value

		public override DateTime CreateDefaultValue()
		{
			// new DateTime() is equal to DateTime.MinValue.
			return new DateTime();
		}

		#endregion

		public override void SetValueFromString(string value)
		{
			Value = DateTime.Parse(value, CultureInfo.CurrentCulture);
		}

		public override string GetStringFromValue()
		{
			return Value.ToString(CultureInfo.CurrentCulture);
		}
	}
}
