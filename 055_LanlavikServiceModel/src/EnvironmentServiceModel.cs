namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Constantes d'environnement des services WCF.
	/// </summary>
	public static class EnvironmentServiceModel
	{
		/// <summary>
		/// Espace de noms des services
		/// </summary>
		public const string ServicesNamespace = "http://schemas.lanlavik.fr/ServiceModel/Services";
	}
}
