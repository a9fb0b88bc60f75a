namespace Lanlavik.CFGIP.General.Tiers
{
	using System;
	using System.Collections.Generic;
	using System.ServiceModel;
	using Lanlavik.Data;
	using Lanlavik.CFGIP.General;
	using Lanlavik.CFGIP.General.Tiers;

	/// <summary>
	/// ICompteBancaireService (for WCF)
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Name="ICompteBancaireService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface ICompteBancaireServiceDynamic_ForWCF
	{
		#region Services
		/// <summary>
		/// Service SrvLireComptesBancairesTiers
		/// </summary>
		/// <param name="idTiers">idTiers</param>
		/// <param name="businessResult">businessResult</param>
		[OperationContractAttribute()]
		List<CompteBancaire> LireComptesBancairesTiers(Guid idTiers, BusinessResult businessResult);

		/// <summary>
		/// Service SrvSupprimerComptesBancaires
		/// </summary>
		/// <param name="idTiers">idTiers</param>
		/// <param name="businessResult">businessResult</param>
		[OperationContractAttribute()]
		void SupprimerComptesBancaires(Guid idTiers, BusinessResult businessResult);

		/// <summary>
		/// Service SrvDonnerCodeBic
		/// </summary>
		/// <param name="codeBanque">codeBanque</param>
		/// <param name="codeGuichet">codeGuichet</param>
		[OperationContractAttribute()]
		BusinessResult<string> DonnerCodeBic(string codeBanque, string codeGuichet);

		/// <summary>
		/// Service SrvDonnerListeLibelleBanque
		/// </summary>
		/// <param name="listeCodeBanqueCodeGuichet">listeCodeBanqueCodeGuichet</param>
		[OperationContractAttribute()]
		BusinessResult<List<CodeBanqueCodeGuichet>> DonnerListeLibelleBanque(List<CodeBanqueCodeGuichet> listeCodeBanqueCodeGuichet);

		/// <summary>
		/// Service SrvlireDerniereDomiciliationBancaire
		/// </summary>
		/// <param name="codeBanque">codeBanque</param>
		/// <param name="codeGuichet">codeGuichet</param>
		[OperationContractAttribute()]
		BusinessResult<string> LireDerniereDomiciliationBancaire(string codeBanque, string codeGuichet);

		/// <summary>
		/// Service SrvEnregistrerListeCompteBancairesTiers
		/// </summary>
		/// <param name="tiersId">tiersId</param>
		/// <param name="listeCompteBancaire">listeCompteBancaire</param>
		[OperationContractAttribute()]
		BusinessResult EnregistrerListeCompteBancairesTiers(Guid tiersId, List<CompteBancaire> listeCompteBancaire);

		/// <summary>
		/// Service SrvEnregistrerListeCompteBancairesTiersSansSuppression
		/// </summary>
		/// <param name="tiersId">tiersId</param>
		/// <param name="listeCompteBancaire">listeCompteBancaire</param>
		[OperationContractAttribute()]
		BusinessResult EnregistrerListeCompteBancairesTiersSansSuppression(Guid tiersId, List<CompteBancaire> listeCompteBancaire);

		/// <summary>
		/// Service SrvLireReferencesUniquesMandatEntreprise
		/// </summary>
		/// <param name="idEntreprise">Identifiant du tiers d'entreprise à lire</param>
		[OperationContractAttribute()]
		BusinessResult<List<ReferenceUniqueMandat>> LireReferencesUniquesMandatEntreprise(Guid idEntreprise);

		/// <summary>
		/// Service SrvSupprimeReferenceUniqueMandat
		/// </summary>
		/// <param name="listeIdReferenceUniqueMandat">Liste des références unique de mandat à supprimer</param>
		[OperationContractAttribute()]
		BusinessResult SupprimeReferenceUniqueMandat(List<Guid> listeIdReferenceUniqueMandat);
		#endregion
	}
}
