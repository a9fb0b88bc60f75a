/*
 * Publishes dossier operations under the WCF contract IDossierService: counting, saving, deleting,
 * checking and reading by code or id, recoding, and testing whether an entreprise is a billing
 * one. Two result styles sit side by side. Some operations return BusinessResult directly. Others
 * return void, a bool or a Dossier and report their outcome through an out BusinessResult, which
 * WCF returns in the same reply as the value.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Méthodes métiers dynamiques exporté comme service WCF
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IDossierService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IDossierServiceDynamic_ForWCF
	{
		[System.ServiceModel.OperationContractAttribute()] 
		Lanlavik.Data.BusinessResult<int> LireNbDossier();

		[System.ServiceModel.OperationContractAttribute()] 
		void EnregistreDossier(Lanlavik.CFGIP.General.Tiers.Dossier dossier,out Lanlavik.Data.BusinessResult businessResult); 

		[System.ServiceModel.OperationContractAttribute()] 
		void SupprimeDossier(Lanlavik.CFGIP.General.Tiers.Dossier dossier,out Lanlavik.Data.BusinessResult businessResult); 

		[System.ServiceModel.OperationContractAttribute()] 
		bool CodeDossierExiste(string codeDossier,out Lanlavik.Data.BusinessResult businessResult); 

		[System.ServiceModel.OperationContractAttribute()] 
		Lanlavik.CFGIP.General.Tiers.Dossier LireDossier(System.Guid idDossier,out Lanlavik.Data.BusinessResult businessResult); 

		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Dossier> LireDosssierParCode(string codeDossier);
	
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> EstEntrepriseFacturante(System.Guid idEntreprise);

		/// <summary>
		/// Takes the new code first and the old code second. This is the reverse of the
		/// ancienCompte then nouveauCompte order used by the account recoding operations in the
		/// client contract.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult RecodifierDossierSurTortaliaLive(string nouveauCodeDossier, string ancienCodeDossier, System.Guid entrepriseId);

		/// <summary>
		/// Here businessResult is an ordinary by-value parameter, so it travels only in the
		/// request. The reply carries just the returned string.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		string DonneCodeDossier(System.Guid entrepriseId, Lanlavik.Data.BusinessResult businessResult);
	}
}
