namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Accès au service d'un contrat par le fournisseur de services du thread courant (<see cref="ServiceProvider.Instance"/>)
	/// </summary>
	/// <typeparam name="TService">Interface de contrat de service</typeparam>
	public class ServiceProviderHelper<TService> where TService : class
	{
		/// <summary>
		/// Service du contrat, fourni par le fournisseur de services du thread courant
		/// </summary>
		public static TService Instance
		{
			get { return ServiceProvider.Instance.GetService<TService>(); }
		}
	}
}
