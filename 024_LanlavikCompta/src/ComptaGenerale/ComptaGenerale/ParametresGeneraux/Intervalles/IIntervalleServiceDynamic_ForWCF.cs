#pragma warning disable

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
	[System.ServiceModel.ServiceContractAttribute(Name = "IIntervalleService")]
  [Lanlavik.ServiceModel.StandardFaultsAttribute()]
  public interface IIntervalleServiceDynamic_ForWCF
	{
    
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeIntervCptDossier")]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte>> ChargerListeIntervCptDossier(System.Guid dossierId);
    
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeIntervCptEtalon")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte>> ChargerListeIntervCptEtalon(System.Guid dossierId);
    
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerIntervalleCompteParCode")]
		Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte> ChargerIntervalleCompteParCode(System.Guid dossierId, short code);
    
    /// <summary>
    /// domaineId is nullable here, so a caller may send no domain. listeCode carries the same short
    /// codes that ChargerIntervalleCompteParCode takes one at a time.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeIntervalleCompteParListeCode")]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte>> ChargerListeIntervalleCompteParListeCode(System.Nullable<int> domaineId, System.Guid dossierId, System.Collections.Generic.List<short> listeCode);

    /// <summary>
    /// Modification sends a whole IntervalleCompte, so its dossier and code travel inside the
    /// object rather than as arguments.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "ModifierIntervalleCompte")]
    Lanlavik.Data.BusinessResult ModifierIntervalleCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte intervallesCompte);
    
    [System.ServiceModel.OperationContractAttribute(Name = "EffacerIntervalleCompte")]
    Lanlavik.Data.BusinessResult EffacerIntervalleCompte(System.Guid dossierId, short code);
    
	}
}
