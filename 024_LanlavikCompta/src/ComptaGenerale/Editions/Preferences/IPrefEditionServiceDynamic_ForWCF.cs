#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Editions.Preferences
{
    [global::System.ServiceModel.ServiceContractAttribute(Name="IPrefEditionService")]
    [global::Lanlavik.ServiceModel.StandardFaults()]
    public partial interface IPrefEditionServiceDynamic_ForWCF
    {
        /// <summary>
        /// La préférence en cours d'édition prend ou non les valeurs globales. Possibilité d'obtenir une valeur indéterminée.
        /// </summary>
        /// <param name="contexte">Contexte d'utilisation des préférences.</param>
        /// <param name="idConcept">l'identifiant du concept.</param>
        /// <returns>L'Agrégat.</returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerAggregatPreferenceValeurContexte")]
        [global::Lanlavik.ServiceModel.AnonymousAccess()]
        global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefDomaineEdition>> ChargerAggregatPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept);
        
        /// <summary>
        /// La préférence en cours d'édition prend ou non les valeurs globales. Possibilité d'obtenir une valeur indéterminée.
        /// </summary>
        /// <param name="contexte">Contexte d'utilisation des préférences.</param>
        /// <param name="idConcept">l'identifiant du concept.</param>
        /// <param name="idMasque">Représentation du masque pour l'affichage. Si non renseigné prend le masque actif.</param>
        /// <returns>L'Agrégat.</returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerAggregatPreferenceValeurContexteMasque")]
        [global::Lanlavik.ServiceModel.AnonymousAccess()]
        global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefDomaineEdition>> ChargerAggregatPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept, global::System.Nullable<int> idMasque);
        
        /// <summary>
        /// Obtient la valeur theorique globale du concept.
        /// </summary>
        /// <param name="idConcept">L'identifiant du concept.</param>
        /// <returns>La valeur theorique globale du concept.</returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeur")]
        global::Lanlavik.Data.BusinessResult<CO_PrefDomaineEdition> ChargerSynthesePreferenceValeur(string idConcept);
        
        /// <summary>
        /// Obtient la valeur theorique globale du concept.
        /// </summary>
        /// <param name="idConcept">L'identifiant du concept.</param>
        /// <param name="idMasque">Représentation du masque pour l'affichage. Si non renseigné prend le masque actif.</param>
        /// <returns>La valeur theorique globale du concept.</returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurMasque")]
        global::Lanlavik.Data.BusinessResult<CO_PrefDomaineEdition> ChargerSynthesePreferenceValeur(string idConcept, global::System.Nullable<int> idMasque);
        
        /// <summary>
        /// Obtient la valeur theorique globale du concept.
        /// </summary>
        /// <param name="contexte">Contexte d'utilisation des préférences.</param>
        /// <param name="idConcept">L'identifiant du concept.</param>
        /// <returns>La valeur theorique globale du concept.</returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurContexte")]
        global::Lanlavik.Data.BusinessResult<CO_PrefDomaineEdition> ChargerSynthesePreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept);
        
        /// <summary>
        /// Obtient la valeur theorique globale du concept.
        /// </summary>
        /// <param name="contexte">Contexte d'utilisation des préférences.</param>
        /// <param name="idConcept">L'identifiant du concept.</param>
        /// <param name="idMasque">Représentation du masque pour l'affichage. Si non renseigné prend le masque actif.</param>
        /// <returns>La valeur theorique globale du concept.</returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurContexteMasque")]
        global::Lanlavik.Data.BusinessResult<CO_PrefDomaineEdition> ChargerSynthesePreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept, global::System.Nullable<int> idMasque);
        
        /// <summary>
        /// Enregistre la valeur des préférences.
        /// </summary>
        /// <param name="contexte">Contexte d'utilisation des préférences.</param>
        /// <param name="idConcept">L'id du concept.</param>
        /// <param name="entite">l'entité qui s'enregistre en meme temps que la preference.Contient les valeurs enregistrées</param>
        /// <returns>Résultat métier.</returns>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept, CO_PrefDomaineEdition entite);
        
        /// <summary>
        /// Enregistre la valeur des préférences.
        /// </summary>
        /// <param name="contexte">Contexte d'utilisation des préférences.</param>
        /// <param name="idConcept">L'id du concept.</param>
        /// <param name="idMasque">Représentation du masque pour l'affichage. Si non renseigné prend le masque actif.</param>
        /// <param name="entite">l'entité qui s'enregistre en meme temps que la preference.Contient les valeurs enregistrées pour le domaine</param>
        /// <returns>Résultat métier.</returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="EnregistrerPreferenceValeurMasque")]
        global::Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept, global::System.Nullable<int> idMasque, CO_PrefDomaineEdition entite);
        
        /// <summary>
        /// Obtient le contexte des préférences.
        /// </summary>
        /// <param name="idConcept">L'id du concept.</param>
        /// <param name="idMasque">Représentation du masque pour l'affichage. Si non renseigné prend le masque actif.</param>
        /// <returns>Le contexte des préférences.</returns>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference ObtenirContexte(string idConcept, global::System.Nullable<int> idMasque);
        
        /// <summary>
        /// Obtiens le contexte des préférences.
        /// </summary>
        /// <param name="idCategorie">L'id de la catégorie de préférence.</param>
        /// <returns>La liste des préférences coresspondant à la catégorie.</returns>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<global::Lanlavik.Compta.ComptaGenerale.Editions.Preference.TypeParametrageEdition>>> ChargerListePreferenceCompta(global::System.Guid idCategorie);
    }
}
namespace Lanlavik.Compta.ComptaGenerale.Editions
{
}
namespace Lanlavik.Data
{
}
#pragma warning restore 1591
