/*
 * Declares the WCF contract IImportDonneesXMLService; its one operation takes a single Stream
 * parameter and returns a BusinessResult.
 */
namespace Lanlavik.CFGIP.Common
{
	[System.ServiceModel.ServiceContractAttribute(Name="IImportDonneesXMLService")]
	[global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IImportDonneesXMLServiceDynamic_ForWCF
	{
		[System.ServiceModel.OperationContractAttribute()]
		global::Lanlavik.Data.BusinessResult TraitementFichiers(System.IO.Stream fichierIxmStream);
	}
}
