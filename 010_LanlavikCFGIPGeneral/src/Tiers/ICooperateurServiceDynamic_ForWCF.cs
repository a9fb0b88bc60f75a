/*
 * Offers cooperateur operations under the WCF contract ICooperateurService. These cover
 * account-number links, a code existence check within a perimeter, reads by id or by code and
 * perimeter, and add, modify and delete. Every result is a BusinessResult, and the check and the
 * reads carry their value in BusinessResult<T>.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Méthodes métiers dynamiques exporté comme service WCF
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="ICooperateurService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface ICooperateurServiceDynamic_ForWCF
	{
		/// <summary>
		/// Maps each cooperateur id to one perimeter id, and dictionary keys are unique, so each
		/// cooperateur is updated at most once per call.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult MettreAJourCooperateurCompte(System.Collections.Generic.Dictionary<System.Guid, System.Guid> listeCooperateurIdEtPerimetreId, string noCpte);

		/// <summary>
		/// This member carries no OperationContractAttribute, so WCF does not publish it and remote
		/// clients cannot call it, unlike every other member of this contract.
		/// </summary>
		Lanlavik.Data.BusinessResult AjouterListeCooperateurCompte(string noCpte, System.Collections.Generic.List<System.Guid> listeCooperateurId);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult AjouterCooperateurCompte(System.Guid cooperateurId, string noCpte);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> ExisteCooperateurCode(System.Guid perimetreId, string codeCooperateur);		
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Cooperateur> LireCooperateur(System.Guid cooperateurId);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Cooperateur> LireCooperateurSurPerimetre(string codeCooperateur, System.Guid perimetreId);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult AjouterCooperateur(Lanlavik.CFGIP.General.Tiers.Cooperateur cooperateur);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult ModifierCooperateur(Lanlavik.CFGIP.General.Tiers.Cooperateur cooperateur);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerCooperateur(System.Guid cooperateurId);
	}
}
