#pragma warning disable

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
	/// <summary>
	/// WCF contract for rubriques, which are the subdivisions used together with categories for
	/// automatic labels.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name = "IRubriqueService")]
  [Lanlavik.ServiceModel.StandardFaultsAttribute()]
  public interface IRubriqueServiceDynamic_ForWCF
	{
    /// <summary>
    /// Enregistrer la liste des rubriques
    /// </summary>
    /// <param name="dossierId"></param>
    /// <param name="listeAjout"></param>
    /// <param name="listeModification"></param>
    /// <param name="listeSuppression"></param>
    /// <returns>erreurs métier les erreurs : rubrique doublonnée, rubrique utilisée</returns>
    [System.ServiceModel.OperationContractAttribute(Name = "EnregistrerListeRubrique")]
    Lanlavik.Data.BusinessResult EnregistrerListeRubrique(System.Guid dossierId, System.Collections.Generic.List<Rubrique> listeAjout, System.Collections.Generic.List<Rubrique> listeModification, System.Collections.Generic.List<System.Guid> listeSuppression);

    /// <summary>
    /// Méthode pour charger la liste des rubriques
    /// </summary>
    /// <param name="domaineId"></param>
    /// <param name="dossierId"></param>
    /// <returns>erreurs métier les erreurs : domaine inconnu</returns>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeRubrique")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Rubrique>> ChargerListeRubrique(int domaineId, System.Guid dossierId);

    /// <summary>
    /// Looks a rubrique up by its functional id, not by its technical id.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerRubriqueParIdFonctionnel")]
    Lanlavik.Data.BusinessResult<Rubrique> ChargerRubriqueParIdFonctionnel(System.Guid dossierId, System.Guid idFonctionnel);

    /// <summary>
    /// Loads the reference (etalon) rubriques linked to the dossier.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeRubriqueEtalon")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Rubrique>> ChargerListeRubriqueEtalon(System.Guid dossierId);
    
    /// <summary>
    /// Méthode pour charger la liste des rubriques du dossier et du dictionnaire
    /// </summary>
    /// <param name="domaineId"></param>
    /// <param name="dossierId"></param>
    /// <returns>erreurs métier les erreurs : domaine inconnu</returns>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeRubriqueDossierEtEtalon")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Rubrique>> ChargerListeRubriqueDossierEtEtalon(int domaineId, System.Guid dossierId);

	}
}
