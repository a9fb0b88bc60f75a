
namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de ParametrageStdTVAService.
	/// </summary>
	public class ParametrageStdTVAServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IParametrageStdTVAService>
	{
		#region Constructeur

		/// <summary>
		/// Empty constructor; IParametrageStdTVAService as type argument is the only contract
		/// selection made here.
		/// </summary>
		public ParametrageStdTVAServiceProxy() : base()
		{ }

		#endregion
	}
}
