using System;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Observateur interne des échecs d'appel d'un <see cref="ServiceProvider"/>, qui peut demander une nouvelle tentative
	/// </summary>
	public interface IServiceProviderManagementInternalEvents : IServiceProviderManagementEvents
	{
		/// <summary>
		/// Appelé quand un appel échoue
		/// </summary>
		/// <param name="ex">Exception de l'appel</param>
		/// <param name="retryCount">Nombre de tentatives déjà refaites</param>
		/// <param name="serviceProvider">Fournisseur de services de l'appel</param>
		/// <returns>true pour refaire l'appel</returns>
		bool OnExceptionCall(Exception ex, int retryCount, ServiceProvider serviceProvider);

		/// <summary>
		/// Priorité de l'observateur : les plus petites valeurs sont consultées en premier
		/// </summary>
		int PriorityOfExceptionHandling();
	}
}
