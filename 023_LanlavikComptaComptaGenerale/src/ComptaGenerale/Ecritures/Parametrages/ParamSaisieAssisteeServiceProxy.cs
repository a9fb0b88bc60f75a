namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de ParamSaisieAssisteeService.
	/// </summary>
	public class ParamSaisieAssisteeServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IParamSaisieAssisteeService>
	{
		#region Constructeur

		/// <summary>
		/// Adds no state or setup, so every call goes through the base helper for
		/// IParamSaisieAssisteeService.
		/// </summary>
		public ParamSaisieAssisteeServiceProxy() : base()
		{ }

		#endregion
	}
}
