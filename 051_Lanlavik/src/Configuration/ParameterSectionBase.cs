using System;
using System.Configuration;

namespace Lanlavik.Configuration
{
	/// <summary>
	/// Base des sections de paramètres : un groupe de valeurs (<see cref="SettingValueAttribute"/>)
	/// lues et écrites par le fournisseur de paramètres de la section, et des sous-sections créées
	/// avec leur section propriétaire.
	/// </summary>
	public class ParameterSectionBase : ApplicationSettingsBase
	{
		private readonly ParameterSectionBase _owner;
		private bool _scopesChecked;

		/// <summary>
		/// Crée une section racine.
		/// </summary>
		public ParameterSectionBase()
		{
		}

		/// <summary>
		/// Crée une sous-section de la section <paramref name="owner"/>.
		/// </summary>
		public ParameterSectionBase(ParameterSectionBase owner)
		{
			_owner = owner;
		}

		/// <summary>
		/// Section propriétaire (null pour une section racine).
		/// </summary>
		public ParameterSectionBase Owner
		{
			get { return _owner; }
		}

		/// <summary>
		/// Propriétés de paramètre de la section. Une valeur sans portée explicite est une valeur
		/// de l'utilisateur, pour que le fournisseur par défaut (fichier de configuration) la lise
		/// et l'enregistre.
		/// </summary>
		public override SettingsPropertyCollection Properties
		{
			get
			{
				SettingsPropertyCollection properties = base.Properties;
				if (!_scopesChecked && properties != null)
				{
					_scopesChecked = true;
					foreach (SettingsProperty property in properties)
					{
						if (property.Attributes[typeof(SettingValueAttribute)] != null
							&& property.Attributes[typeof(UserScopedSettingAttribute)] == null
							&& property.Attributes[typeof(ApplicationScopedSettingAttribute)] == null)
						{
							property.Attributes.Add(typeof(UserScopedSettingAttribute), new UserScopedSettingAttribute());
						}
					}
				}
				return properties;
			}
		}
	}
}
