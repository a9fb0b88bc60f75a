/*
 * Declares the WCF contract exposed under the name IDomaineService, whose six operations each
 * return a BusinessResult or nothing; clients and endpoints match on the ServiceContract Name, not
 * on the interface's own name.
 */
namespace Lanlavik.CFGIP.Common
{
	[System.ServiceModel.ServiceContractAttribute(Name="IDomaineService")]
	[global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IDomaineServiceDynamic_ForWCF
	{
		[System.ServiceModel.OperationContractAttribute()]
		global::Lanlavik.Data.BusinessResult<bool> EstDomaineInitialise();
		
		[System.ServiceModel.OperationContractAttribute()]
		global::Lanlavik.Data.BusinessResult InitialiserDomaine(bool estMigration);
		
		[System.ServiceModel.OperationContractAttribute()]
		global::Lanlavik.Data.BusinessResult<global::Lanlavik.CFGIP.Common.InfosDomaine> DonnerInformationsDomaine(string cheminBaseParadox);
		
		[System.ServiceModel.OperationContractAttribute()]
		global::Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, string>> DonnerCustomLabelDomaine(System.Collections.Generic.List<global::Lanlavik.CFGIP.Common.ObtenirDescriptionBaseParameters> infosDomaines);
		
		[System.ServiceModel.OperationContractAttribute()]
		global::Lanlavik.Data.BusinessResult<bool> EstLicenceDomaineCompatible(int domaineId, string dataBase);
		
		/// <summary>
		/// A void operation without IsOneWay is still request-reply in WCF, so the caller waits for
		/// it to finish and can receive faults.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		void AjouterTableExport(string nomLicence);
	}
}
