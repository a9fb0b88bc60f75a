
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de IndicateurService.
	/// </summary>
	public class IndicateurServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IIndicateurService>
	{
		#region Constructeur

		/// <summary>
		/// Adds nothing to the base helper; IIndicateurService as type argument decides the
		/// contract reached.
		/// </summary>
		public IndicateurServiceProxy() : base()
		{ }

		#endregion
	}
}
