using System;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Attribut indiquant le mode de configuration d'une implémentation de service
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
	public sealed class ConfigurationModeAttribute : Attribute
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="mode">Mode de configuration du service</param>
		public ConfigurationModeAttribute(ConfigurationMode mode)
		{
			Mode = mode;
		}

		/// <summary>
		/// Mode de configuration du service
		/// </summary>
		public ConfigurationMode Mode { get; private set; }
	}
}
