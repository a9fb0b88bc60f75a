#pragma warning disable

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
	/// <summary>
	/// WCF contract for automatic entry labels. Loads are filtered by ContexteLibelleAuto, and the
	/// paginated reads use a continuation key.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name = "ILibelleAutomatiqueService")]
  [Lanlavik.ServiceModel.StandardFaultsAttribute()]
  public interface ILibelleAutomatiqueServiceDynamic_ForWCF
	{
    /// <summary>
    /// Méthode pour charger la liste des libelles automatiques
    /// </summary>
    /// <param name="domaineId"></param>
    /// <param name="dossierId"></param>
    /// <param name="contexteChargement"></param>
    /// <returns>erreurs métier les erreurs : domaine inconnu</returns>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeLibellesAutomatiquesDossier")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LibelleAutomatique>> ChargerListeLibellesAutomatiquesDossier(int domaineId, System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ContexteLibelleAuto contexteChargement);


    /// <summary>
    /// Méthode pour charger la liste des libelles automatiques par page
    /// </summary>
    /// <param name="domaineId"></param>
    /// <param name="dossierId"></param>
    /// <param name="cle"></param>
    /// <param name="contexteChargement"></param>
    /// <returns>erreurs métier les erreurs : domaine inconnu</returns>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeLibelleAutomatiqueParPage")]
    Lanlavik.Data.PaginatedBusinessResult<System.Nullable<long>, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.LibelleAutomatique>> ChargerListeLibelleAutomatiqueParPage(int domaineId, System.Guid dossierId, System.Nullable<long> cle, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ContexteLibelleAuto contexteChargement);
 
    /// <summary>
    /// Méthode pour charger la liste des libelles automatiques d'un dictionnaire
    /// </summary>
    /// <param name="listeLienDossierEtalon"></param>
    /// <param name="cle"></param>
    /// <param name="contexteChargement"></param>
    /// <returns>erreurs métier les erreurs : domaine inconnu</returns>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeLibelleAutomatiqueEtalonParPage")]
    Lanlavik.Data.PaginatedBusinessResult<System.Nullable<int>, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.LibelleAutomatique>> ChargerListeLibelleAutomatiqueEtalonParPage(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.LienDossierEtalon> listeLienDossierEtalon, System.Nullable<int> cle, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ContexteLibelleAuto contexteChargement);

    /// <summary>
    /// Méthode pour enregistrer la liste des libellés automatiques
    /// </summary>
    /// <param name="dossierId"></param>
    /// <param name="ajoutes"></param>
    /// <param name="modifies"></param>
    /// <param name="supprimes"></param>
    /// <param name="contexteLibelle"></param>
    /// <returns>erreurs métier les erreurs : domaine inconnu</returns>
    [System.ServiceModel.OperationContractAttribute(Name = "EnregistrerLibellesAutomatiques")]
    Lanlavik.Data.BusinessResult EnregistrerLibellesAutomatiques(System.Guid dossierId, System.Collections.Generic.List<LibelleAutomatique> ajoutes, System.Collections.Generic.List<LibelleAutomatique> modifies, System.Collections.Generic.List<System.Guid> supprimes, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ContexteLibelleAuto contexteLibelle);

    /// <summary>
    /// Méthode pour importer les libelles automatiques
    /// </summary>
    /// <param name="domaineSourceId"></param>
    /// <param name="dossierSourceId"></param>
    /// <param name="domaineDestId"></param>
    /// <param name="dossierDestId"></param>
    /// <param name="libelles"></param>
    /// <param name="tailleCompteDossierCible"></param>
    /// <returns>erreurs métier les erreurs : domaine inconnu</returns>
    [System.ServiceModel.OperationContractAttribute(Name = "ImporterLibellesAutomatiques")]
    Lanlavik.Data.BusinessResult ImporterLibellesAutomatiques(int domaineSourceId, System.Guid dossierSourceId, int domaineDestId, System.Guid dossierDestId, System.Collections.Generic.List<System.Guid> libelles, int tailleCompteDossierCible);

    /// <summary>
    /// Méthode pour importer les libellés automatiques depuis les écritures de d'un dossier
    /// </summary>
    /// <param name="dossierId"></param>
    /// <param name="debut"></param>
    /// <param name="fin"></param>
    /// <returns></returns>
    [System.ServiceModel.OperationContractAttribute(Name = "ImporterLibellesDepuisEcritures")]
    Lanlavik.Data.BusinessResult ImporterLibellesDepuisEcritures(System.Guid dossierId, System.DateTime debut, System.DateTime fin);

    /// <summary>
    /// Méthode pour enregistrer un libellé automatique
    /// </summary>
    /// <param name="dossierId"></param>
    /// <param name="libelleAutomatique"></param>
    /// <returns>erreurs métier les erreurs : domaine inconnu</returns>
    [System.ServiceModel.OperationContractAttribute(Name = "EnregistrerLibelleAutomatique")]
    Lanlavik.Data.BusinessResult EnregistrerLibelleAutomatique(System.Guid dossierId, LibelleAutomatique libelleAutomatique);

    /// <summary>
    /// Méthode pour verifier si le libellé automatique a une suppression
    /// </summary>
    /// <param name="dossierId"></param>
    /// <param name="libAutoId"></param>
    /// <returns>erreurs métier si libelle est supprime</returns>
    [System.ServiceModel.OperationContractAttribute(Name = "ExisteInfoSuppressionLibelleAutomatique")]
    Lanlavik.Data.BusinessResult<bool> ExisteInfoSuppressionLibelleAutomatique(System.Guid dossierId, System.Guid libAutoId);

    /// <summary>
    /// Supprimer les information de suppression des libelles automatiques a partir d'une liste d'id des libelles automatiques
    /// </summary>
    /// <param name="listeIdSupprime"></param>
    /// <returns></returns>
    [System.ServiceModel.OperationContractAttribute(Name = "SupprimerInformationSuppressionParId")]
    Lanlavik.Data.BusinessResult SupprimerInformationSuppressionParId(System.Collections.Generic.List<System.Guid> listeIdSupprime);
    
	}

}
