/*
 * Declares the WCF contract ILogoService, whose two operations each take one parameter object and
 * return a streaming type from the Common namespaces, not a BusinessResult.
 */
namespace Lanlavik.CFGIP.Common
{
	[System.ServiceModel.ServiceContractAttribute(Name="ILogoService")]
	[global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface ILogoServiceDynamic_ForWCF
	{
		[System.ServiceModel.OperationContractAttribute()]
		global::Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream EnregistrerLogo(global::Lanlavik.CFGIP.Common.ParametreEnregistreLogoStreaming parametre);
		
		[System.ServiceModel.OperationContractAttribute()]
		global::Lanlavik.CFGIP.Common.LogoStreaming LireLogo(global::Lanlavik.CFGIP.Common.ParametreLireLogoStreaming parametre);
	}
}
