namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Nature de l'interface qu'un proxy généré implémente
	/// </summary>
	public enum ServiceType
	{
		/// <summary>
		/// Contrat de service
		/// </summary>
		Service
	}
}
