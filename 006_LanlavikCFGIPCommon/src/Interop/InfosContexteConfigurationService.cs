using System.Xml.Serialization;
using System;


namespace Lanlavik.CFGIP.Common.Interop
{
	/// <summary>
	/// Informations de contexte de configuration (utilisé pour la configuration des services).
	/// </summary>
	public class InfosContexteConfigurationService
	{
		#region GENERAL
		/// <summary>
		/// Type de configuration.
		/// </summary>
		[XmlElement]
		public int ConfigurationService { get; set; }

		/// <summary>
		/// Adresse IP ou nom de la machine
		/// </summary>
		[XmlElement]
		public string SocketReseau { get; set; }
		#endregion
	}
}
