
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de ActiviteReferenceService.
	/// </summary>
	public class ActiviteReferenceServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IActiviteReferenceService>
	{
		#region Constructeur

		/// <summary>
		/// Adds nothing beyond base(); IActiviteReferenceService as type argument alone selects the
		/// contract reached.
		/// </summary>
		public ActiviteReferenceServiceProxy() : base()
		{ }

		#endregion
	}
}
