/*
 * Declares the WCF contract IMoulinetteService with six operations; four of them deliver their
 * BusinessResult through an out parameter rather than a return value, and two return it directly.
 */
namespace Lanlavik.CFGIP.Common
{
	[System.ServiceModel.ServiceContractAttribute(Name="IMoulinetteService")]
	[global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IMoulinetteServiceDynamic_ForWCF
	{
		/// <summary>
		/// Takes the same parameters as ExecuteMoulinette; under WCF the out businessResult comes
		/// back in the reply message, so callers read the outcome from it while the return type
		/// stays void.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		void ExecuteMoulinetteSansPostTraitement(string nomBaseLogique, global::Lanlavik.CFGIP.Common.Application application, System.Version version, bool desactiveContraintes, out global::Lanlavik.Data.BusinessResult businessResult, bool chaineDeConnexionDejaExistante);
		
		[System.ServiceModel.OperationContractAttribute()]
		void ExecuteMoulinette(string nomBaseLogique, global::Lanlavik.CFGIP.Common.Application application, System.Version version, bool desactiveContraintes, out global::Lanlavik.Data.BusinessResult businessResult, bool chaineDeConnexionDejaExistante);
		
		[System.ServiceModel.OperationContractAttribute()]
		void UpgradeBaseSQLFixedGrowth(string nomBaseLogique, out global::Lanlavik.Data.BusinessResult businessResult);
		
		[System.ServiceModel.OperationContractAttribute()]
		void UpgradeBaseIWMaster(out global::Lanlavik.Data.BusinessResult businessResult);
		
		[System.ServiceModel.OperationContractAttribute()]
		global::Lanlavik.Data.BusinessResult MoulinerVALDICO(string nomRessource);
		
		[System.ServiceModel.OperationContractAttribute()]
		global::Lanlavik.Data.BusinessResult MettreAJourResx();
	}
}
