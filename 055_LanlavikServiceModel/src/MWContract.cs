namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Contrat d'exécution d'une méthode de service
	/// </summary>
	public enum MWContract
	{
		/// <summary>
		/// La méthode s'exécute dans la session métier de l'appelant
		/// </summary>
		BUSINESS_SESSION
	}
}
