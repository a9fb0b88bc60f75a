#pragma warning disable

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
	/// <summary>
	/// WCF contract for looking up lettered accounts.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name = "IConsultationLettrageService")]
  [Lanlavik.ServiceModel.StandardFaultsAttribute()]
  public interface IConsultationLettrageServiceDynamic_ForWCF
	{
    
    /// <summary>
    /// Accounts are bounded by the string numbers compteDebut and compteFin, and dates by dateDebut
    /// and dateFin. The call returns account ids, and estComptesSoldes selects settled accounts.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerCptLettrSoldes")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerCptLettrSoldes(System.Guid dossierId, string compteDebut, string compteFin, System.DateTime dateDebut, System.DateTime dateFin, bool estComptesSoldes);
    
	}
}
