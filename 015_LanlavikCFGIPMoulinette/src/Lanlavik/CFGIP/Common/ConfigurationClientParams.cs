namespace Lanlavik.CFGIP.Common {
	/// <summary>
	/// Contient le nom de certains paramètres qui permettent, le cas échéant, de contrôler des aspects de la configuration actuelle du client
	/// </summary>
	public static class ConfigurationClientParams {
		public const string ConfigClienteStandard = "ConfigClienteStandard";

		/// <summary>
		/// Paramètre de configuration du client pour indiquer que CFGIP est en mode Local ou non
		/// </summary>
		public const string Local = "Local";
		/// <summary>
		/// Paramètre de configuration du client pour indiquer que CFGIP est en mode Réseau ou non
		/// </summary>
		public const string Reseau = "Reseau";
		/// <summary>
		/// Paramètre de configuration du client pour indiquer que CFGIP est en mode FAH ou non
		/// </summary>
		public const string FAH = "FAH";
	}
}
