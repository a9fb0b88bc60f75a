namespace Lanlavik.Compta.ComptaGenerale.Administrations.TVAs
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de ParametrageCtrlTVAService.
	/// </summary>
	public class ParametrageCtrlTVAServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IParametrageCtrlTVAService>
	{
		#region Constructeur

		/// <summary>
		/// Empty body; IParametrageCtrlTVAService calls rely wholly on the inherited base helper.
		/// </summary>
		public ParametrageCtrlTVAServiceProxy() : base()
		{ }

		#endregion
	}
}
