/*
 * Exposes SMS settings as the WCF contract IParametrageSmsService, with one read and one save,
 * both carried as ParametersIP inside a BusinessResult.
 */
namespace Lanlavik.CFGIP.General.Sms
{
	/// <summary>
	/// Méthodes métiers dynamiques exporté comme service WCF
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IParametrageSmsService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IParametrageSmsServiceDynamic_ForWCF
	{
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.Data.ParametersIP> LireParametresSms();
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistreParametresSms(Lanlavik.Data.ParametersIP parametres);
	}
}
