/*
 * Describes one imported field: its position in the line, the property it maps to through
 * reflection, and the limits a raw value must respect. Whether the field is mandatory sets the
 * severity of its anomalies. The property's enum type is used to check values, and text is trimmed
 * and cut to MaxLength.
 */
using Lanlavik.Compta.ComptaGenerale.Common.Imports;
using System;
using System.Reflection;

namespace Lanlavik.Compta.ComptaGenerale.Common.Imports.Classes
{
	public class ImportChamps
	{
		// attributs

		int? _minValue;
		int? _maxValue;

		// accesseurs
		public int Index { get; set; }

		public PropertyInfo PropertyInfo { get; set; }

		public string ValeurParDefault { get; set; }

		public int? MaxLength { get; set; }

		public int? MinValue
		{
			get { return _minValue; }
		}

		public int? MaxValue
		{
			get { return _maxValue; }
		}

		public bool IsPlageExiste { get; set; }

		public bool IsObligatoire { get; set; }

		/// <summary>
		/// A missing or bad value in a mandatory field is an error; in an optional field it is only
		/// a warning.
		/// </summary>
		public EnumAnomalie Anomalie
		{
			get { return this.IsObligatoire ? EnumAnomalie.Erreur : EnumAnomalie.Avertissement; }
		}

		// méthodes

		public void AjouterPlage(int? minValue, int? maxValue)
		{
			// Ignorer message (2)
			if (this.MinValue.HasValue != this.MaxValue.HasValue)
			{
				throw new ArgumentNullException("Plage incohérente : MinValue, MaxValue");
			}

			_minValue = minValue;
			_maxValue = maxValue;
		}

		/// <summary>
		/// Unwraps a Nullable&lt;T&gt; property to T, then asks Enum.IsDefined whether value is a
		/// member of that enum, so the property type must be an enum.
		/// </summary>
		public bool VerifierPlageValide(int? value)
		{
			Type theType = this.PropertyInfo.PropertyType;
			Type baseType = this.PropertyInfo.PropertyType.IsGenericType && theType.GetGenericTypeDefinition() == typeof(Nullable<>) ? Nullable.GetUnderlyingType(theType) : theType;
			return System.Enum.IsDefined(baseType, value);
		}

		/// <summary>
		/// Trims first, then truncates only when MaxLength is set; for example "  ABCDEF " with
		/// MaxLength 4 becomes "ABCD". value must not be null, since Trim is called on it.
		/// </summary>
		public string Decouper(string value)
		{
			value = value.Trim();
			if (null != this.MaxLength)
			{
				if (value.Length > this.MaxLength.Value)
				{
					value = value.Substring(0, this.MaxLength.Value);
				}
			}
			return value;
		}
	}
}
