/*
 * Exposes the WCF contract ITiersLogoStreamingService. One operation saves a tiers logo and
 * answers with ResponseSendFileStream, and the other reads logos into a LogosTiersStreaming reply.
 * Deleting a logo is done through ITiersService.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Méthodes métiers dynamiques exporté comme service WCF
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="ITiersLogoStreamingService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface ITiersLogoStreamingServiceDynamic_ForWCF
	{
		[System.ServiceModel.OperationContractAttribute]
		Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream EnregistreLogoTiers(ParametreEnregistreLogoTierStreaming parametre);

		[System.ServiceModel.OperationContractAttribute]
		LogosTiersStreaming LireLogosTiers(ParametreLireLogosTiersStreaming parametre);
	}
}
