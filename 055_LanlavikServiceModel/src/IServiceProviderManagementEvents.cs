namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Observateur de la gestion d'un <see cref="ServiceProvider"/>
	/// </summary>
	public interface IServiceProviderManagementEvents
	{
		/// <summary>
		/// Appelé quand un service distant a renvoyé une exception qu'il n'a pas gérée
		/// </summary>
		/// <param name="ex">Exception reçue</param>
		void UnhandledServiceException(UnhandledServiceException ex);
	}
}
