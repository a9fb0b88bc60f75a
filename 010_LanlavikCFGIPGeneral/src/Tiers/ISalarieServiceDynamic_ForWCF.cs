/*
 * Offers employee operations under the WCF contract ISalarieService. These cover account-number
 * links, reads by id or by code within a perimeter, a code existence check, and add, modify and
 * delete. Each operation returns a BusinessResult, with data in BusinessResult<T> for reads and
 * the check.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Méthodes métiers dynamiques exporté comme service WCF
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="ISalarieService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface ISalarieServiceDynamic_ForWCF
	{
		/// <summary>
		/// Maps each salarie id to one perimeter id. As dictionary keys are unique, each employee
		/// is updated at most once per call.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult MettreAJourSalarieCompte(System.Collections.Generic.Dictionary<System.Guid, System.Guid> listeSalarieIdEtPerimetreId, string noCpte);

		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult AjouterListeSalarieCompte(string noCpte, System.Collections.Generic.List<System.Guid> listeSalarieId);

		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Salarie> LireSalarie(System.Guid salarieId);

		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Salarie> LireSalarieSurPerimetre(string codeSalarie, System.Guid perimetreId);

		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult AjouterSalarieCompte(System.Guid salarieId, string noCpte);

		/// <summary>
		/// Answers a bool inside BusinessResult, and the check is scoped to the given perimeterId.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> ExisteSalarieCode(System.Guid perimetreId, string codeSalarie);

		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult AjouterSalarie(Lanlavik.CFGIP.General.Tiers.Salarie salarie);

		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult ModifierSalarie(Lanlavik.CFGIP.General.Tiers.Salarie salarie);

		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerSalarie(System.Guid salarieId);
	}
}
