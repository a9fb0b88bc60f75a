/*
 * Exposes the WCF contract ICoordonneesService to add, modify and delete Coordonnees. All three
 * operations return void and hand back their outcome through an out BusinessResult that WCF sends
 * in the reply.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Méthodes métiers dynamiques exporté comme service WCF
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="ICoordonneesService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface ICoordonneesServiceDynamic_ForWCF
	{
		[System.ServiceModel.OperationContractAttribute()]
		void AjouterCoordonnee(Lanlavik.CFGIP.General.Tiers.Coordonnees coordonnee, out Lanlavik.Data.BusinessResult businessResult);
		
		[System.ServiceModel.OperationContractAttribute()]
		void ModifierCoordonnee(Lanlavik.CFGIP.General.Tiers.Coordonnees coordonnee, out Lanlavik.Data.BusinessResult businessResult);
		
		[System.ServiceModel.OperationContractAttribute()]
		void SupprimerCoordonnee(System.Guid coordonneeId, out Lanlavik.Data.BusinessResult businessResult);
	}
}
