namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de ParamAffectationService.
	/// </summary>
	public class ParamAffectationServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IParamAffectationService>
	{
		#region Constructeur

		/// <summary>
		/// Empty body; IParamAffectationService as type argument is the only contract selection
		/// made here.
		/// </summary>
		public ParamAffectationServiceProxy() : base()
		{ }

		#endregion
	}
}
