/*
 * Publishes general tiers operations under the WCF contract ITiersService: email lookup,
 * address-book listing, dossier recoding, deletion, saving, finding tiers by account number, and
 * logo removal. Recoding and deletion use a ref BusinessResult, so it is sent in the request and
 * returned in the reply. The remaining operations return a BusinessResult directly.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Méthodes métiers dynamiques exporté comme service WCF
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="ITiersService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface ITiersServiceDynamic_ForWCF
	{
		/// <summary>
		/// The result maps each requested tiers id to one string, and as a dictionary it holds each
		/// id only once.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, string>> LireListeEmailsTiers(System.Collections.Generic.List<System.Guid> listeIdTiers);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses>> LireListeTiersPourCarnetAdresses(Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteres);
		
		/// <summary>
		/// businessResult is passed by ref, so the client gets back the changes made to it in the
		/// service.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		void RecodifierDossier(System.Guid idTiers, string nouveauCode, ref Lanlavik.Data.BusinessResult businessResult);
		
		/// <summary>
		/// The same applies here: the result is returned to the caller.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		void SupprimeTiers(System.Guid tiersId, Lanlavik.CFGIP.Common.Application application, ref Lanlavik.Data.BusinessResult businessResult);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistreTiers(Lanlavik.CFGIP.General.Tiers.Tiers unTiers);
		
		/// <summary>
		/// The result can carry no pair at all, or one tiers id with its EnumRoleTiers.
		/// rolePrioritaire and estRechercheAutreRoleDemandee steer which role is looked for.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Nullable<System.Collections.Generic.KeyValuePair<System.Guid, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers>>> ObtenirTiersIdNumeroCompte(System.Guid entrepriseId, bool estVersionIndividuelle, string numeroCompte, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers rolePrioritaire, bool estRechercheAutreRoleDemandee);
		
		/// <summary>
		/// Takes the same inputs as the single lookup above but returns a dictionary of tiers id to
		/// role, so several matches can come back, each id once.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers>> ObtenirListeTiersIdNumeroCompte(System.Guid entrepriseId, bool estVersionIndividuelle, string numeroCompte, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers rolePrioritaire, bool estRechercheAutreRoleDemandee);

		/// <summary>
		/// Removes one kind of logo, chosen by TypeLogoTiers, for the given tiers.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerLogoTiers(System.Guid idTiers, TypeLogoTiers typeLogoTiers);
	}
}
