
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de AxeService.
	/// </summary>
	public class AxeServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IAxeService>
	{
		#region Constructeur

		/// <summary>
		/// Parameterless; IAxeService is chosen only through the base class type argument.
		/// </summary>
		public AxeServiceProxy() : base()
		{ }

		#endregion
	}
}
