#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    [global::System.ServiceModel.ServiceContractAttribute(Name="IConsultationEmpruntService")]
    [global::Lanlavik.ServiceModel.StandardFaults()]
    public partial interface IConsultationEmpruntServiceDynamic_ForWCF
    {
        /// <summary>
        /// charge les listes des emprunts liés à l'exercice 
        /// </summary>
        /// <param name="filtres">critères de sélection: situation, échéances achevées, débit ou crédit</param>
        /// <param name="listeEmpruntsConsultation">retour liste des emprunts</param>
        [global::System.ServiceModel.OperationContractAttribute()]
        void ChargerListesConsultationEmprunt(global::System.Guid idEntreprise, global::System.Guid idEtalon, global::System.Nullable<int> domaineEtalonId, string typeDossier, Lanlavik.Compta.ComptaGenerale.Emprunt.FiltresConsultationEmprunt filtres, int tailleComptes, int codeExerciceDateFinConsultation, global::System.Guid exerciceAnalytiqueId, bool analytique, out global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.SituationConsultationEmprunt> listeSituations, out global::System.Collections.Generic.List<CompteEmprunt> listeComptesEmpruntConsultation, out global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> listeEmpruntsConsultation, out global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt> listeDonneesCalculeesConsultation, out global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite> listeVisa, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule, out global::System.Collections.Generic.List<RadicalConsultationEmprunt> listeRadicalConsultation, out global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCapitalRestantDuSaisiEmprunt> listeDonneesCapitalRestantDuSaisi, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Surcharge BZ 8280 pour chargement entité pour la consultation
        /// </summary>
        /// <param name="idEmprunt">Identifiant de l'emprunt</param>
        /// <param name="codeExerciceDateFinConsultation">Code de l'exercice</param>
        /// <param name="filtreConsultation">Filtres en cours pour la consultation en mode montants</param>
        /// <param name="idEntreprise">Identifiant de l'entreprise</param>
        /// <param name="visaEntite">Visa sur l'entité</param>
        /// <param name="donneesCalculeesConsultation">Données calculées de l'emprunt</param>
        /// <param name="radical">Radical de l'emprunt</param>
        /// <param name="listeDonneesCapitalRestantDuSaisi">Données saisies du capital restant dû de l'emprunt</param>
        /// <param name="br">Résultat métier</param>
        /// <returns>Entité emprunt</returns>
        [global::System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt ChargerEmpruntPourConsultation(global::System.Guid idEntreprise, global::System.Guid idEtalon, global::System.Nullable<int> domaineEtalonId, string typeDossier, int tailleComptes, global::System.Guid idEmprunt, int codeExerciceDateFinConsultation, Lanlavik.Compta.ComptaGenerale.Emprunt.FiltresConsultationEmprunt filtreConsultation, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visaEntite, out Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt donneesCalculeesConsultation, out RadicalConsultationEmprunt radical, out global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCapitalRestantDuSaisiEmprunt> listeDonneesCapitalRestantDuSaisi, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Modifies a loan together with its purpose, its start date and the entered remaining
        /// principal, all in one call. empruntOut is the saved state. It may differ from the
        /// emprunt that was sent, so use it afterwards.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        void ModifierEmprunt(Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt, System.Guid idExercice, Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt etendue, Lanlavik.Compta.ComptaGenerale.Emprunt.ObjetEmprunt objet, global::System.DateTime dateRealisation, Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCapitalRestantDuSaisiEmprunt kRestantDu, out Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt empruntOut, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Builds a dictionary keyed by the root string. As a Dictionary it holds one entry per
        /// key, so two roots with the same string cannot both be kept.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Collections.Generic.Dictionary<string, System.Guid> TransformeListeRadicauxEnDictionnaireDossier(global::System.Collections.Generic.List<RadicalEmprunt> listeRad);
        
        /// <summary>
        /// Same conversion for the roots of the standard. The key rule is the same: one entry per
        /// root string.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Collections.Generic.Dictionary<string, System.Guid> TransformeListeRadicauxEnDictionnaireEtalon(global::System.Collections.Generic.List<RadicalEmpruntEtalon> listeRad);
        
        /// <summary>
        /// Same conversion for the default roots. The key rule is the same: one entry per root
        /// string.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Collections.Generic.Dictionary<string, System.Guid> TransformeListeRadicauxEnDictionnaireStandard(global::System.Collections.Generic.List<RadicalEmpruntStandard> listeRad);
        
        /// <summary>
        /// Calcul les listes liés à l'exercice courant pour la consultation des comptes de l'étalon liés
        /// </summary>
        /// <param name="idEntreprise">Identifiant de l'entreprise</param>
        /// <param name="idEtalon">Identifiant de la fonction étalon, Guid.Empty si pas d'étalon</param>
        /// <param name="domaineEtalonId">Domaine de l'étalon</param>
        /// <param name="typeDossier">Type du dossier</param>
        /// <param name="tailleComptes">Taille de compte du dossier</param>
        /// <param name="br">Résultat métier</param>
        /// <returns>Liste des comptes de l'étalon liés et actifs pour être mouvementés</returns>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Collections.Generic.List<CompteEmprunt> ChargerListesComptesClotureEmprunt(global::System.Guid idEntreprise, global::System.Guid idEtalon, global::System.Nullable<int> domaineEtalonId, string typeDossier, int tailleComptes, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Vérifie si le nouveau numéro d'emprunt existe déjà sur une fiche différente de celle en cours de modification
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine de l'emprunt</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="empruntId">Identifiant de l'emprnt à modifier</param>
        /// <param name="numeroEmprunt">Numéro d'emprunt</param>
        /// <param name="br">Résultat métier</param>
        /// <returns>Vrai si le numéro d'emprunt est déjà utilisé</returns>
        [global::System.ServiceModel.OperationContractAttribute()]
        bool NumeroEstDejaUtiliser(int domaineId, global::System.Guid dossierId, global::System.Guid empruntId, string numeroEmprunt, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Validates the adjustment between the planned and the corrected instalment totals over
        /// the period. Both modification dates are sent so the service can compare them with the
        /// stored schedule. nombreDecimales sets the rounding of the amounts.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        void ValiderAjustementVersement(global::System.Guid idEmprunt, global::System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Emprunt.TotalEcheancesConsultationEmprunt prevue, Lanlavik.Compta.ComptaGenerale.Emprunt.TotalEcheancesConsultationEmprunt corrigee, Lanlavik.Compta.ComptaGenerale.Common.IntervalDate periode, global::System.DateTime dateModifEcheancier, global::System.DateTime dateModifCriteresEcheancier, int nombreDecimales, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Complète les caractéristiques des comptes récupérés avec celles du radical de compte le plus proche s'il y en a un
        /// </summary>
        /// <param name="idEntreprise">Identifiant de l'entreprise</param>
        /// <param name="idEtalon">Identifiant de l'étalon</param>
        /// <param name="domaineEtalonId">Identifiant du domaine de l'étalon</param>
        /// <param name="typeDossier">Type de dossier</param>
        /// <param name="listeComptesEmpruntConsultation">Liste des comptes d'emprunt dont on veut compléter les caractéristiques</param>
        /// <param name="listeInfoEtalon">Donnée étalon</param>
        /// <param name="tailleComptes">Taille des comptes du dossier</param>
        /// <returns>Compte complétés</returns>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.ConteneurCaracteristiqueCompteEmprunt> CompleteCaracteristiquesCompteRadicalPlusProche(global::System.Guid idEntreprise, global::System.Guid idEtalon, global::System.Nullable<int> domaineEtalonId, string typeDossier, global::System.Collections.Generic.List<CompteEmprunt> listeComptesEmpruntConsultation, global::System.Collections.Generic.List<global::System.Guid> listeInfoEtalon, int tailleComptes);
        
        /// <summary>
        /// Loads the loans for year-end closing. It returns the loans, their computed data, their
        /// visas and the module visa together. The outputs belong together and should be read as
        /// one set.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        void ChargerListesClotureEmprunt(global::System.Guid dossierId, global::System.Guid idExercice, FiltresConsultationEmprunt filtres, Lanlavik.Compta.ComptaGenerale.Common.IntervalDate dateConsultation, int codeExerciceDateFinConsultation, bool analytique, out global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> listeEmpruntsCloture, out global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt> listeDonneesCalculeesConsultation, out global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite> listeVisasEntites, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Charger la liste des radicaux pour les emprunts 
        /// </summary>
        /// <param name="idEntreprise">Identifiant de l'entreprise</param>
        /// <param name="typeDossierCode">Code type du dossier</param>
        /// <param name="etalonId">Identifiant de l'étalon</param>
        /// <param name="domaineEtalonId">Domaine de l'étalon</param>
        /// <param name="br">Résultat métier</param>
        /// <returns>Données radicaux de l'étalon</returns>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Collections.Generic.List<RadicalConsultationEmprunt> ChargerListeRadicauxConsultation(global::System.Guid idEntreprise, string typeDossierCode, global::System.Nullable<global::System.Guid> etalonId, global::System.Nullable<int> domaineEtalonId, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Marks as repaid the module's loan instalments that fall between the two consultation
        /// dates. The returned bool gives the outcome, and errors come back in br.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        bool RembourserEcheancesModuleEmpruntPourPeriodeConsultation(global::System.DateTime dateDebutConsultation, global::System.DateTime dateFinConsultation, global::System.Guid dossierId, out global::Lanlavik.Data.BusinessResult br);
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Comptes
{
}
#pragma warning restore 1591
