/*
 * Groups client operations under the WCF contract IClientService: linking clients to an account
 * number, checking code uniqueness, reading clients, and renumbering a dossier's client accounts.
 * Two method names are each overloaded in C#, and WCF cannot publish two operations with one name.
 * Each overload therefore sets its own OperationContract Name where needed, and proxies see four
 * distinct operations for those pairs.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Méthodes métiers dynamiques exporté comme service WCF
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IClientService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IClientServiceDynamic_ForWCF
	{
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult AjouterListeClientCompte(string noCpte, System.Collections.Generic.List<System.Guid> listeClientId);
		
		/// <summary>
		/// Maps each client id to one perimeter id. Dictionary keys are unique, so a client can
		/// appear only once in a single call.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult MettreAJourClientCompte(System.Collections.Generic.Dictionary<System.Guid, System.Guid> listeClientIdEtPerimetreId, string noCpte);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult AjouterClientCompte(System.Guid clientId, string noCpte);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<bool> VerifieUniciteCode(System.Guid perimetreId, string code);
		
		/// <summary>
		/// Published as VerifieUniciteCodeSurDomaineCourant so that it does not clash with the
		/// two-argument VerifieUniciteCode above. This overload takes no perimeter id.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="VerifieUniciteCodeSurDomaineCourant")]
		Lanlavik.Data.BusinessResult<bool> VerifieUniciteCode(string code);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.ClientCFGIP>> LireListeClient();
		
		/// <summary>
		/// Published as LireClinetParGuid, and a proxy must call that exact operation name. The
		/// string overload below is published as LireClientParCode.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="LireClinetParGuid")]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.ClientCFGIP> LireClient(System.Guid idClient);
		
		[System.ServiceModel.OperationContractAttribute(Name="LireClientParCode")]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.ClientCFGIP> LireClient(string codeClient);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.ClientCFGIP> LireClientSurPerimetre(string codeClient, System.Guid perimetreId);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult RecodifierNumeroCompteListeClient(System.Guid dossierId, string ancienCompte, string nouveauCompte);
	}
}
