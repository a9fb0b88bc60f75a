/*
 * Single-value attribute holding an int, parsed with the current culture; text output falls back
 * to the base Value.ToString().
 */
using System.Globalization;
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	public class IntAttribute : SingleValueAttribute<int>
	{
		#region Constructors

		public IntAttribute()
		{
		}

		public IntAttribute(string name)
			:base(name)
		{
		}

		public IntAttribute(string name, int value)
			: base(name, value)
		{
		}

		#endregion
		
		#region Default value

		public override int CreateDefaultValue()
		{
			return 0;
		}

		#endregion

		/// <summary>
		/// int.Parse throws FormatException on "1.5" and OverflowException above 2147483647.
		/// </summary>
		public override void SetValueFromString(string value)
		{
			this.Value = int.Parse(value, CultureInfo.CurrentCulture);
		}
	}
}
