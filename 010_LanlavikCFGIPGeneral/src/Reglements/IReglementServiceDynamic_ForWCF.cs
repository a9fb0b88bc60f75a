/*
 * Publishes, under the WCF contract name IReglementService, four operations that save, delete,
 * list with a ReglementFiltre, and lock Reglement records. Each one returns a BusinessResult, and
 * the save and list operations wrap their data in it.
 */
namespace Lanlavik.CFGIP.General.Reglements
{
	/// <summary>
	/// Méthodes métiers dynamiques exporté comme service WCF
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IReglementService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IReglementServiceDynamic_ForWCF
	{
		/// <summary>
		/// Over WCF the reglement argument is only serialized into the request, so any change the
		/// service makes to it reaches the caller only through the returned
		/// BusinessResult&lt;Reglement&gt;.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Reglement> Enregistrer(Reglement reglement, Lanlavik.CFGIP.General.Reglements.IFournisseurDonneesExternesPourReglementsRules fournisseurDonneesExternes);

		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerReglement(System.Guid reglementId);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Reglement>> LireListeReglements(ReglementFiltre filtre);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult VerrouillerReglement(System.Guid reglementId);
	}
}
