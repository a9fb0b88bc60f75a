
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de ParamProgTravailService.
	/// </summary>
	public class ParamProgTravailServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IParamProgTravailService>
	{
		#region Constructeur

		/// <summary>
		/// Parameterless; calls for IParamProgTravailService go wholly through the inherited base
		/// helper.
		/// </summary>
		public ParamProgTravailServiceProxy() : base()
		{ }

		#endregion
	}
}
