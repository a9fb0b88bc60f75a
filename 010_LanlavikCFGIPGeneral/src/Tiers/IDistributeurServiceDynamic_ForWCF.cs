namespace Lanlavik.CFGIP.General.Tiers
{
	using System.ServiceModel;
	using Lanlavik.Data;
	using Lanlavik.CFGIP.General;
	using Lanlavik.CFGIP.General.Tiers;

	/// <summary>
	/// IDistributeurServiceDynamic (for WCF)
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Name="IDistributeurService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IDistributeurServiceDynamic_ForWCF
	{
		#region Services
		/// <summary>
		/// Service SrvDonnerDistributeur
		/// </summary>
		/// <param name="codeApplication">codeApplication</param>
		/// <param name="clientId">clientId</param>
		[OperationContractAttribute()]
		BusinessResult<Distributeur> DonnerDistributeur(string codeApplication, string clientId);
		#endregion
	}
}
