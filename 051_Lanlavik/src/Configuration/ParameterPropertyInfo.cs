using System;
using System.Configuration;

namespace Lanlavik.Configuration
{
	/// <summary>
	/// Métadonnées d'une valeur de paramètre d'une <see cref="ParameterSectionBase"/>.
	/// </summary>
	public class ParameterPropertyInfo
	{
		private readonly SettingsProperty _property;

		/// <summary>
		/// Crée les métadonnées à partir de la propriété de paramètre de la section.
		/// </summary>
		/// <param name="property">Propriété de paramètre (<c>Properties[nom]</c> de la section).</param>
		public ParameterPropertyInfo(SettingsProperty property)
		{
			if (property == null) throw new ArgumentNullException("property");
			_property = property;
		}

		/// <summary>
		/// Nom du paramètre.
		/// </summary>
		public string Name
		{
			get { return _property.Name; }
		}

		/// <summary>
		/// Type de la valeur du paramètre.
		/// </summary>
		public Type PropertyType
		{
			get { return _property.PropertyType; }
		}

		/// <summary>
		/// Valeur par défaut du paramètre.
		/// </summary>
		public object DefaultValue
		{
			get { return _property.DefaultValue; }
		}

		/// <summary>
		/// Propriété de paramètre décrite.
		/// </summary>
		public SettingsProperty Property
		{
			get { return _property; }
		}
	}
}
