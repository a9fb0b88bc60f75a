#pragma warning disable

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
	/// <summary>
	/// ServiceContract Name publishes the contract as "IHarmonisationDossierService" rather than
	/// under the C# interface name. The interface can therefore be renamed without touching the
	/// wire contract. Changing this Name, or any OperationContract Name below, changes what clients
	/// built against the current names must call. Each operation's Name here equals its method
	/// name, so renaming a method alone also leaves its wire name as it is.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name = "IHarmonisationDossierService")]
  [Lanlavik.ServiceModel.StandardFaultsAttribute()]
  public interface IHarmonisationDossierServiceDynamic_ForWCF
	{
		/// <summary>
		/// EstScenarioJoueSurDossier
		/// </summary>
		/// <param name="dossierId"></param>
		/// <param name="scenarioDomaineId"></param>
		/// <param name="scenarioDossierId"></param>
		/// <param name="scenarioPerimetreId"></param>
		/// <param name="scenarioCode"></param>
		/// <returns></returns>
    
    [System.ServiceModel.OperationContractAttribute(Name = "EstScenarioJoueSurDossier")]
    Lanlavik.Data.BusinessResult<bool> EstScenarioJoueSurDossier(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode);
    
		/// <summary>
		/// PreparerHarmonisationDossier
		/// </summary>
		/// <param name="dossierId"></param>
    /// <param name="verifierEcrituresValidees"></param>
    /// <param name="verifierVisas"></param>
		/// <returns></returns>
    [System.ServiceModel.OperationContractAttribute(Name = "PreparerHarmonisationDossier")]
		Lanlavik.Data.BusinessResult PreparerHarmonisationDossier(System.Guid dossierId, bool verifierEcrituresValidees, bool verifierVisas);
    
		/// <summary>
		/// PrparerDemandeAutorisationGC
		/// </summary>
		/// <param name="dossierId"></param>
		/// <param name="listeCorrespondanceTva"></param>
		/// <returns></returns>
    [System.ServiceModel.OperationContractAttribute(Name = "PreparerDemandeAutorisationGC")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.CodeValeurTauxTVA>> PreparerDemandeAutorisationGC(System.Guid dossierId, System.Collections.Generic.List<CorrespondanceTVA> listeCorrespondanceTva);
    
        
		/// <summary>
		/// PreparerHarmonisationComptesGC
		/// </summary>
		/// <param name="dossierId"></param>
    /// <param name="listeComptesGc"></param>
    /// <returns></returns>
    [System.ServiceModel.OperationContractAttribute(Name = "PreparerHarmonisationComptesGC")]
    Lanlavik.Data.BusinessResult PreparerHarmonisationComptesGC(System.Guid dossierId, System.Collections.Generic.List<string> listeComptesGc);
    
		/// <summary>
		/// Hrmoniser activites
		/// </summary>
		/// <param name="dossierId"></param>
		/// <param name="scenarioDomaineId"></param>
		/// <param name="scenarioDossierId"></param>
		/// <param name="scenarioPerimetreId"></param>
		/// <param name="scenarioCode"></param>
		/// <param name="rapportTraitementId"></param>
		/// <returns></returns>
    [System.ServiceModel.OperationContractAttribute(Name = "HarmoniserActivites")]
    Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ResultatHarmonisation<CorrespondanceActivites>> HarmoniserActivites(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode, System.Guid rapportTraitementId);
   
		/// <summary>
		/// Harmoniser quantites
		/// </summary>
		/// <param name="dossierId"></param>
		/// <param name="scenarioDomaineId"></param>
		/// <param name="scenarioDossierId"></param>
		/// <param name="scenarioPerimetreId"></param>
		/// <param name="scenarioCode"></param>
		/// <param name="rapportTraitementId"></param>
		/// <returns></returns>
    [System.ServiceModel.OperationContractAttribute(Name = "HarmoniserQuantites")]
    Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ResultatHarmonisation<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.CorrespondanceQuantites>> HarmoniserQuantites(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode, System.Guid rapportTraitementId);
    
		/// <summary>
		/// HarmoniserComptes
		/// </summary>
		/// <param name="dossierId"></param>
		/// <param name="scenarioDomaineId"></param>
		/// <param name="scenarioDossierId"></param>
		/// <param name="scenarioPerimetreId"></param>
		/// <param name="scenarioCode"></param>
		/// <param name="rapportTraitementId"></param>
		/// <returns></returns>
    [System.ServiceModel.OperationContractAttribute(Name = "HarmoniserComptes")]
    Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ResultatHarmonisation<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.CorrespondanceComptes>> HarmoniserComptes(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode, System.Guid rapportTraitementId);

		/// <summary>
		/// HarmoniserJournaux
		/// </summary>
		/// <param name="dossierId"></param>
		/// <param name="scenarioDomaineId"></param>
		/// <param name="scenarioDossierId"></param>
		/// <param name="scenarioPerimetreId"></param>
		/// <param name="scenarioCode"></param>
    /// <param name="rapportTraitementId"></param>
    /// <returns></returns>
    [System.ServiceModel.OperationContractAttribute(Name = "HarmoniserJournaux")]
    Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ResultatHarmonisation<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.CorrespondanceJournaux>> HarmoniserJournaux(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode, System.Guid rapportTraitementId);
    
		/// <summary>
		/// HarmoniserTva
		/// </summary>
		/// <param name="dossierId"></param>
		/// <param name="scenarioDomaineId"></param>
		/// <param name="scenarioDossierId"></param>
		/// <param name="scenarioPerimetreId"></param>
		/// <param name="scenarioCode"></param>
		/// <param name="rapportTraitementId"></param>
		/// <returns></returns>
    [System.ServiceModel.OperationContractAttribute(Name = "HarmoniserTVA")]
    Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ResultatHarmonisation<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.CorrespondanceTVA>> HarmoniserTVA(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode, System.Guid rapportTraitementId);
    

    /// <summary>
    /// Takes the same six scenario and report arguments as HarmoniserComptes, plus
    /// listeCorrespondanceNonTraitee. That list's element type, CorrespondanceComptes, is the type
    /// parameter of the ResultatHarmonisation that HarmoniserComptes returns, so correspondences
    /// taken from that result fit this list as they are. The return is a bare BusinessResult, so no
    /// correspondence data comes back from this call.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "HarmoniserComptesBalanceSituation")]
    Lanlavik.Data.BusinessResult HarmoniserComptesBalanceSituation(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode, System.Guid rapportTraitementId, System.Collections.Generic.List<CorrespondanceComptes> listeCorrespondanceNonTraitee);
    
    /// <summary>
    /// Mirrors the operation above for activities: the list holds CorrespondanceActivites, the
    /// element type of the HarmoniserActivites result, and a bare BusinessResult comes back. Both
    /// lists are serialized whole on every call, so their length drives the size of the request
    /// message.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "HarmoniserActivitesBalanceSituation")]
    Lanlavik.Data.BusinessResult HarmoniserActivitesBalanceSituation(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode, System.Guid rapportTraitementId, System.Collections.Generic.List<CorrespondanceActivites> listeCorrespondanceNonTraitee);

	}
}
