#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    [global::System.ServiceModel.ServiceContractAttribute(Name="IEmpruntService")]
    [global::Lanlavik.ServiceModel.StandardFaults()]
    public partial interface IEmpruntServiceDynamic_ForWCF
    {
        /// <summary>
        /// Checks that the loan number is unique within the file. The nullable Guid is how the
        /// result is returned.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Nullable<System.Guid> VerifierUniciteNumeroEmprunt(global::System.Guid dossierId, string numero, out global::Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Saves a loan with its purpose and start date. idExercice may be null. Use the returned
        /// loan afterwards.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt EnregistrerEmpruntAvecObjet(Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt, global::System.Nullable<global::System.Guid> idExercice, Lanlavik.Compta.ComptaGenerale.Emprunt.ObjetEmprunt objet, global::System.DateTime dateRealisation, Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt criteresEtendue, out global::Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Saves imported loans in bulk. listeBr is keyed by Guid, giving one BusinessResult per
        /// key, so each error is reported separately and not as a single result.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        void EnregistrerEmpruntsImport(global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> emprunts, global::System.Collections.Generic.List<InfoClotureEmprunt> infoClotureEmprunts, out global::System.Collections.Generic.Dictionary<System.Guid, global::Lanlavik.Data.BusinessResult> listeBr);
        
        /// <summary>
        /// Deletes a loan of the file. Errors are given only in businessResult.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        void SupprimerEmprunt(global::System.Guid dossierId, global::System.Guid empruntId, out global::Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Returns the highest order number used by the file's loans.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        int ObtenirDernierNumeroOrdreEmprunt(global::System.Guid dossierId, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Null when the file holds no loan date to return.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Nullable<System.DateTime> ObtenirDatePremierEmprunt(global::System.Guid dossierId, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Tells whether a loan account is used by at least one loan. Check this before deleting
        /// the account.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        bool EstCompteEmpruntLieAEmprunt(global::System.Guid idCompteEmprunt, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// idExercice may be null. criteresEtendue sets the loading depth.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt ChargerEmprunt(global::System.Guid idEmprunt, global::System.Guid dossierId, global::System.Nullable<global::System.Guid> idExercice, EnumCriteresEtendueEmprunt criteresEtendue, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Charge un emprunt et ses visas
        /// </summary>
        /// <param name="idEmprunt">Identifiant de l'Emprunt à charger</param>
        /// <param name="dossierId">Dossier en cours</param>
        /// <param name="idExercice">Exercice en cours</param>
        /// <param name="criteresEtendue">Etendue de chargement</param>
        /// <param name="emprunt">Emprunt charge</param>
        /// <param name="visaEmprunt">Visas de l'emprunt, null si non charge</param>
        /// <param name="visaModule">Visa du module, null si non charge</param>
        /// <param name="br">Retour du BusinessResult</param>
        [global::System.ServiceModel.OperationContractAttribute()]
        void ChargerEmpruntEtVisas(global::System.Guid idEmprunt, global::System.Guid dossierId, global::System.Nullable<global::System.Guid> idExercice, EnumCriteresEtendueEmprunt criteresEtendue, out Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visaEmprunt, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Lists the loans of the file. idExercice may be null.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> ChargerListeEmprunt(global::System.Guid dossierId, global::System.Nullable<global::System.Guid> idExercice, EnumCriteresEtendueEmprunt criteresEtendue, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Lists loans together with their drawdown data.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> ChargerListeEmpruntAvecDeblocage(global::System.Guid dossierId, EnumCriteresEtendueEmprunt criteresEtendue, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Lists the loan purposes defined for the file.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Collections.Generic.List<ObjetEmprunt> ChargerListeObjet(global::System.Guid dossierId, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Checks a number against the loans of the file and domain. empruntId is also passed, so
        /// the loan being edited can be told apart from the others.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        bool NumeroEmpruntExiste(global::System.Guid dossierId, global::System.Guid empruntId, int domaineId, string numeroEmprunt, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Saves the remaining principal entered for a loan. The outcome is given only in br.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        void EnregistrerDonneesCapitalRestantDuSaisiEmprunt(Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCapitalRestantDuSaisiEmprunt donneesCapitalRestantDu, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Finds the loan used by default for a repayment, from its number and account.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Guid ObtenirIdEmpruntParDefautPourRemboursement(global::System.Guid dossierId, string numero, string compte, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Loads a loan by its number, not its id, within the file and the given year.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt ChargerEmpruntParNumero(global::System.Guid dossierId, System.Guid idExercice, string numero, EnumCriteresEtendueEmprunt criteresEtendue, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Reads the file's simulation and partner flags before journal posting.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        void InitialiserPassageEcriture(global::System.Guid dossierId, out global::System.Boolean simulationEntreprise, out global::System.Boolean simulationAssocie, out global::System.Boolean gestionAssocie, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// businessResult is returned as out, so the error messages the service sets in it reach
        /// the caller along with the returned bool.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        bool ReporterEcheancesEmprunts(global::System.Guid dossierId, global::System.Collections.Generic.HashSet<System.Guid> listeIdEmprunts, System.DateTime dateReference, out global::Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Gives the same mapping as ObtenirCompteEmpruntAPartirCompteComptaGenerale on the account
        /// service.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Guid ObtenirIdCompteEmpruntAPartirCompteComptaGenerale(global::System.Guid dossierId, string compteComptaGenerale, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Schedule data for the report. It takes the bounds of year N and a third date used for
        /// the later period.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Collections.Generic.List<EditionEcheancierEmprunt> ObtenirDonneesEcheancierPourEditionEmprunt(global::System.Guid dossierId, System.DateTime dateDebutExoN, System.DateTime dateFinExoN, System.DateTime dateDateExoNPlus14, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Returns instalment totals per year, one for each start date given in the array.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Collections.Generic.List<TransfertLiasseEmprunt> ObtenirCumulsEcheancesParExercice(global::System.Guid dossierId, System.DateTime[] datesDebutExercice, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Méthode pour obtenir la liste beaucoup moins volumineuse pour le passage d'écritures
        /// (à n'utiliser que pour renseigner la liste des emprunts du contexte de génération)
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Collections.Generic.List<Emprunt> ChargerListeEmpruntPourPassageEcritures(global::System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Lists the loans at the given repayment stage.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Collections.Generic.List<Emprunt> ChargerListeEmpruntStadeRemboursement(global::System.Guid dossierId, EnumStadeRemboursementEmprunt stadeRemboursement, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Tells whether planned instalments fall between the two dates. The bool is wrapped in
        /// BusinessResult.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<bool> VerifierPresenceEchsPrevues(global::System.Guid idDossier, System.DateTime dateDebut, System.DateTime dateFin);

        /// <summary>
        /// La préférence en cours d'édition prend ou non les valeurs globales. Possibilité d'obtenir une valeur indéterminée.
        /// </summary>
        /// <param name="contexte">Contexte d'utilisation des préférences.</param>
        /// <param name="idConcept">l'identifiant du concept.</param>
        /// <returns>L'Agrégat.</returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerAggregatPreferenceValeurContexte")]
        global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt>> ChargerAggregatPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept);
        
        /// <summary>
        /// La préférence en cours d'édition prend ou non les valeurs globales. Possibilité d'obtenir une valeur indéterminée.
        /// </summary>
        /// <param name="contexte">Contexte d'utilisation des préférences.</param>
        /// <param name="idConcept">l'identifiant du concept.</param>
        /// <param name="idMasque">Représentation du masque pour l'affichage. Si non renseigné prend le masque actif.</param>
        /// <returns>L'Agrégat.</returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerAggregatPreferenceValeurContexteMasque")]
        global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt>> ChargerAggregatPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, global::System.Nullable<int> idMasque);
        
        /// <summary>
        /// Obtient la valeur theorique globale du concept.
        /// </summary>
        /// <param name="idConcept">L'identifiant du concept.</param>
        /// <returns>La valeur theorique globale du concept.</returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeur")]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt> ChargerSynthesePreferenceValeur(global::System.Guid idConcept);
        
        /// <summary>
        /// Obtient la valeur theorique globale du concept.
        /// </summary>
        /// <param name="idConcept">L'identifiant du concept.</param>
        /// <param name="idMasque">Représentation du masque pour l'affichage. Si non renseigné prend le masque actif.</param>
        /// <returns>La valeur theorique globale du concept.</returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurMasque")]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt> ChargerSynthesePreferenceValeur(global::System.Guid idConcept, global::System.Nullable<int> idMasque);
        
        /// <summary>
        /// Obtient la valeur theorique globale du concept.
        /// </summary>
        /// <param name="contexte">Contexte d'utilisation des préférences.</param>
        /// <param name="idConcept">L'identifiant du concept.</param>
        /// <returns>La valeur theorique globale du concept.</returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurContexte")]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt> ChargerSynthesePreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept);
        
        /// <summary>
        /// Obtient la valeur theorique globale du concept.
        /// </summary>
        /// <param name="contexte">Contexte d'utilisation des préférences.</param>
        /// <param name="idConcept">L'identifiant du concept.</param>
        /// <param name="idMasque">Représentation du masque pour l'affichage. Si non renseigné prend le masque actif.</param>
        /// <returns>La valeur theorique globale du concept.</returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurContexteMasque")]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt> ChargerSynthesePreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, global::System.Nullable<int> idMasque);
        
        /// <summary>
        /// Enregistre la valeur des préférences.
        /// </summary>
        /// <param name="contexte">Contexte d'utilisation des préférences.</param>
        /// <param name="idConcept">L'id du concept.</param>
        /// <param name="entite">l'entité qui s'enregistre en meme temps que la preference.Contient les valeurs enregistrées</param>
        /// <returns>Résultat métier.</returns>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt entite);
        
        /// <summary>
        /// Enregistre la valeur des préférences.
        /// </summary>
        /// <param name="contexte">Contexte d'utilisation des préférences.</param>
        /// <param name="idConcept">L'id du concept.</param>
        /// <param name="idMasque">Représentation du masque pour l'affichage. Si non renseigné prend le masque actif.</param>
        /// <param name="entite">l'entité qui s'enregistre en meme temps que la preference.Contient les valeurs enregistrées pour le domaine</param>
        /// <returns>Résultat métier.</returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="EnregistrerPreferenceValeurMasque")]
        global::Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, global::System.Nullable<int> idMasque, Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt entite);
        
        /// <summary>
        /// Obtiens le contexte des préférences.
        /// </summary>
        /// <param name="idCategorie">L'id de la catégorie de préférence.</param>
        /// <returns>La liste des préférences coresspondant à la catégorie.</returns>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.PrefEmprunt>>> ChargerListePreferenceCompta(global::System.Guid idCategorie);
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Comptes
{
}
#pragma warning restore 1591
