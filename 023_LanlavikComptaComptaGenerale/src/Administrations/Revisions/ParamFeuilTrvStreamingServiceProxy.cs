
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Classe proxy permettant au client d'accéder aux services de ParamFeuilTrvStreamingService et à la mécanique du streaming.
	/// </summary>
	public class ParamFeuilTrvStreamingServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<IParamFeuilTrvStreamingService>
	{
		#region Constructeur

		/// <summary>
		/// No streaming-specific setup; IParamFeuilTrvStreamingService as type argument alone
		/// separates it from ParamFeuilTrvServiceProxy.
		/// </summary>
		public ParamFeuilTrvStreamingServiceProxy() : base()
		{ }

		#endregion
	}
}
