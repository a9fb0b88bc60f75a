
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de QuantiteService.
	/// </summary>
	public class QuantiteServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IQuantiteService>
	{
		#region Constructeur

		/// <summary>
		/// Passes nothing to the base, so IQuantiteService access relies only on the inherited
		/// helper.
		/// </summary>
		public QuantiteServiceProxy() : base()
		{ }

		#endregion
	}
}
