/*
 * Publishes the WCF contract ITiersExportService to read, save and delete the TiersExport of a
 * tiers.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Méthodes métiers dynamiques exporté comme service WCF
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="ITiersExportService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface ITiersExportServiceDynamic_ForWCF
	{
		/// <summary>
		/// The ConnectBase connexion argument is part of the request message, so it is serialized
		/// and sent to the service like any other parameter. SupprimerTiersExport takes no
		/// connexion.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.TiersExport> LireTiersExport(System.Guid tiersId, Lanlavik.Data.ConnectBase connexion); 

		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistreTiersExport(Lanlavik.CFGIP.General.Tiers.TiersExport tiersExport, Lanlavik.Data.ConnectBase connexion); 

		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerTiersExport(System.Guid tiersId); 
	}
}
