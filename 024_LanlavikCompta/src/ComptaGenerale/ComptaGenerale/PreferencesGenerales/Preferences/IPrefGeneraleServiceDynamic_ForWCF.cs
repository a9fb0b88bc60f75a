#pragma warning disable

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences
{
	[System.ServiceModel.ServiceContractAttribute(Name = "IPrefGeneraleService")]
  [Lanlavik.ServiceModel.StandardFaultsAttribute()]
  public interface IPrefGeneraleServiceDynamic_ForWCF
	{
    [System.ServiceModel.OperationContractAttribute(Name = "ObtenirDossierUtiliseBramerio")]
    Lanlavik.Data.BusinessResult<bool> ObtenirDossierUtiliseBramerio(System.Guid dossierId);

    /// <summary>
    /// Méthode pour charger une préférence avec aggregat
    /// </summary>
    /// <param name="contexte"></param>
    /// <param name="idConcept"></param>
    /// <returns></returns>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerAggregatPreferenceValeurContexte")]
    Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefGenerale>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept);
    /// <summary>
    /// This overload shares its C# name with the one above, so it must carry a different operation
    /// Name, since WCF rejects a contract with two operations of the same name. Neither overload is
    /// published under the bare C# name: the first one is
    /// "ChargerAggregatPreferenceValeurContexte".
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerAggregatPreferenceValeurContexteMasque")]
    Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefGenerale>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque);

    /// <summary>
    /// Méthode pour charger la synthese d'une préférence
    /// </summary>
    /// <param name="idConcept"></param>
    /// <returns></returns>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerSynthesePreferenceValeur")]
    Lanlavik.Data.BusinessResult<CO_PrefGenerale> ChargerSynthesePreferenceValeur(System.Guid idConcept);
    /// <summary>
    /// Second of four ChargerSynthesePreferenceValeur overloads. Each wire name adds "Contexte"
    /// and/or "Masque" to the base name according to the arguments the overload takes. For example,
    /// (contexte, idConcept, idMasque) is published as
    /// "ChargerSynthesePreferenceValeurContexteMasque".
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerSynthesePreferenceValeurMasque")]
    Lanlavik.Data.BusinessResult<CO_PrefGenerale> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque);
    /// <summary>
    /// Takes contexte but no idMasque, hence the "Contexte" suffix alone.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerSynthesePreferenceValeurContexte")]
    Lanlavik.Data.BusinessResult<CO_PrefGenerale> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept);
    /// <summary>
    /// Takes all three arguments, hence both suffixes in the order Contexte then Masque.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerSynthesePreferenceValeurContexteMasque")]
    Lanlavik.Data.BusinessResult<CO_PrefGenerale> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque);

    /// <summary>
    /// Méthode pour enregistrer une préférence
    /// </summary>
    /// <param name="contexte"></param>
    /// <param name="idConcept"></param>
    /// <param name="idMasque"></param>
    /// <param name="entite"></param>
    /// <returns></returns>
    [System.ServiceModel.OperationContractAttribute(Name = "EnregistrerPreferenceValeur")]
    Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, CO_PrefGenerale entite);
    /// <summary>
    /// Same pattern for saving: adding idMasque before entite gives the "Masque" wire name. Any
    /// further overload needs its own unique Name as well.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "EnregistrerPreferenceValeurMasque")]
    Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, CO_PrefGenerale entite);

    /// <summary>
    /// Méthode pour charger la liste des préférences par identifiant de categorie
    /// </summary>
    /// <param name="idCategorie"></param>
    /// <returns></returns>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListePreferenceCompta")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations.TypeParametragePrefGenerale>>> ChargerListePreferenceCompta(System.Guid idCategorie);

  }
}
