#pragma warning disable

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements
{
	/// <summary>
	/// WCF contract for reading a dossier's payment methods. It is read only and has no save
	/// operations.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name = "IModeReglementService")]
  [Lanlavik.ServiceModel.StandardFaultsAttribute()]
  public interface IModeReglementServiceDynamic_ForWCF
	{
    /// <summary>
    /// Méthode pour charger la liste des modes de réglement
    /// </summary>
    /// <param name="dossierId"></param>
    /// <returns>erreurs métier les erreurs : domaine inconnu</returns>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeModeReglement")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ModeReglementCO>> ChargerListeModeReglement(System.Guid dossierId);
    
    /// <summary>
    /// Méthode pour charger un mode de réglement par id
    /// </summary>
    /// <param name="dossierId"></param>
    /// <param name="modeReglementId"></param>
    /// <returns></returns>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerModeReglementParId")]
    Lanlavik.Data.BusinessResult<ModeReglementCO> ChargerModeReglementParId(System.Guid dossierId, System.Guid modeReglementId);
    
	}
}
