/*
 * Groups supplier operations under the WCF contract IFournisseurService: linking suppliers to an
 * account number, reading one or all FournisseurCFGIP, reading by code within a perimeter,
 * checking code uniqueness, and renumbering a dossier's supplier accounts.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Méthodes métiers dynamiques exporté comme service WCF
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IFournisseurService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IFournisseurServiceDynamic_ForWCF
	{
		/// <summary>
		/// Maps each supplier id to one perimeter id. Dictionary keys are unique, so a supplier can
		/// appear only once per call.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult MettreAJourFournisseurCompte(System.Collections.Generic.Dictionary<System.Guid, System.Guid> listeFournisseurIdEtPerimetreId, string noCpte);

		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult AjouterListeFournisseurCompte(string noCpte, System.Collections.Generic.List<System.Guid> listeFournisseurId);

		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP>> LireListeFournisseurs();

		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP> LireFournisseur(System.Guid idFournisseur);

		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP> LireFournisseurSurPerimetre(string codeFournisseur, System.Guid perimetreId);

		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult AjouterFournisseurCompte(System.Guid fournisseurId, string noCpte);

		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> VerifierUniciteCode(System.Guid perimetreId, string code);

		/// <summary>
		/// This member has no OperationContractAttribute, so WCF does not publish it, unlike
		/// RecodifierNumeroCompteListeClient in the client contract.
		/// </summary>
		Lanlavik.Data.BusinessResult RecodifierNumeroCompteListeFournisseur(System.Guid dossierId, string ancienCompte, string nouveauCompte);
	}
}
