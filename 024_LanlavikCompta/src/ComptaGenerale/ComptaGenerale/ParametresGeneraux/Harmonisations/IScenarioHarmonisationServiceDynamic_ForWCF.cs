#pragma warning disable

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
	
	[System.ServiceModel.ServiceContractAttribute(Name = "IScenarioHarmonisationService")]
  [Lanlavik.ServiceModel.StandardFaultsAttribute()]
  public interface IScenarioHarmonisationServiceDynamic_ForWCF
	{
    
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeScenarioHarmonisation")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ScenarioHarmonisation>> ChargerListeScenarioHarmonisation(int domaineId, System.Guid dossierId, System.Guid perimetreId);
    
    /// <summary>
    /// Saving sends the whole ScenarioHarmonisation, so its key travels inside the object. The
    /// delete below instead takes the four key parts as separate arguments.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "EnregistrerScenarioHarmonisation")]
    Lanlavik.Data.BusinessResult EnregistrerScenarioHarmonisation(ScenarioHarmonisation scenarioHarmonisation);
    
    [System.ServiceModel.OperationContractAttribute(Name = "SupprimerScenarioHarmonisation")]
    Lanlavik.Data.BusinessResult SupprimerScenarioHarmonisation(int domaineId, System.Guid dossierId, System.Guid perimetreId, string scenarioHarmonisationCode);
    
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeScenarioHarmonisationJouable")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ScenarioHarmonisation>> ChargerListeScenarioHarmonisationJouable(int domaineId, System.Guid dossierId, System.Guid perimetreId);
    
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeDossierCandidatHarmo")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DossierCandidatHarmo>> ChargerListeDossierCandidatHarmo(int domaineId, System.Guid dossierId, System.Guid perimetreId, string code);
    
		/// <summary>
		/// The result groups scenarios into lists under Guid keys rather than returning one flat
		/// list, so callers read it key by key.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ChargerListeScenarioAutomatique")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ScenarioHarmonisation>>> ChargerListeScenarioAutomatique(int domaineId, System.Guid dossierId, System.Guid perimetreId);
    
    /// <summary>
    /// Loads one scenario by the same four key values; estComplet is a flag sent through to the
    /// service with the request.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerScenarioHarmonisation")]
    Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ScenarioHarmonisation> ChargerScenarioHarmonisation(int domaineId, System.Guid dossierId, System.Guid perimetreId, string code, bool estComplet);
    
    
	}
}
