namespace Lanlavik.ServiceModel.Configuration
{
	/// <summary>
	/// Types de configuration cliente sous lesquels un <see cref="Lanlavik.ServiceModel.ServiceProvider"/> consomme les services
	/// </summary>
	/// <remarks>
	/// Les noms sont ceux écrits dans l'attribut "configurationType" des fichiers de configuration : ils sont lus par <c>Enum.Parse</c>.
	/// </remarks>
	public enum ConfigurationType
	{
		/// <summary>
		/// Services hébergés dans le processus de l'application, sans appel distant
		/// </summary>
		Local,
		/// <summary>
		/// Poste client central autonome (configuration cliente du transfert poste/serveur)
		/// </summary>
		Standalone,
		/// <summary>
		/// Services consommés sur un serveur du réseau local
		/// </summary>
		Reseau,
		/// <summary>
		/// Services consommés chez l'hébergeur (FAH)
		/// </summary>
		FAH,
		/// <summary>
		/// Services consommés dans le cloud
		/// </summary>
		Cloud,
		/// <summary>
		/// Services consommés au travers d'une configuration EDID MWC
		/// </summary>
		EdidMwc,
		/// <summary>
		/// Configuration du poste client d'un applicatif serveur
		/// </summary>
		Client,
		/// <summary>
		/// Configuration du poste serveur
		/// </summary>
		Server,
		/// <summary>
		/// Client WCF Windows consommant les services au travers d'un réseau étendu
		/// </summary>
		WindowsWcfClientWan
	}
}
