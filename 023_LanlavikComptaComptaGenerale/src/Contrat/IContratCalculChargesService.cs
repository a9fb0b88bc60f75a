using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preferences;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Service de Calcul des charges pour les services
    /// </summary>
    [ServiceContract, StandardFaults]
    public interface IContratCalculChargesService : IServiceBase
    {
        /// <summary>
        /// Calculer les charges d'un contrat pour une date N+1
        /// et la préparer pour l'écriture de calcul
        /// </summary>
        /// <param name="dossierId">le dossier</param>
        /// <param name="idExercice">l'exercice</param>
        /// <param name="domaineIdEtalon">Le domaine étalon</param>
        /// <param name="etalonEmpruntContratId">L'identifiant du PlanEtalon pour les emprunts</param>
        /// <param name="typeDossier">le type du dossier</param>
        /// <param name="dossierGereTVA">indique si le dossier gère la TVA</param>
        /// <param name="nbDecimalesArrondiMontant">le nombre de decimales pour l'arrondi du moontant</param>
        /// <param name="tailleCompte">la taille du compte</param>
        /// <param name="preferenceContrat">les preferenes</param>
        /// <param name="dateDebut">la date de début de l'exercice</param>
        /// <param name="dateFin">la date de fin de l'exercice</param>
        /// <returns>Succès ou un Probleme</returns>
        [OperationContract]
        BusinessResult CalculerChargesNEtReportNPlus1PourCloture(Guid dossierId, Guid idExercice, int? domaineIdEtalon,
            Guid etalonEmpruntContratId, string typeDossier, bool dossierGereTVA, int nbDecimalesArrondiMontant,
            int tailleCompte, CO_PrefContrat preferenceContrat, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Obtenir les données de clôture pretes pour l'edition des echeaicniers.
        /// </summary>
        /// <param name="dossierId">Le dossier</param>
        /// <param name="idExercice">L'exercice.</param>
        /// <param name="domaineIdEtalon">Le domaine étalon</param>
        /// <param name="idEtalonEmpruntContrat">L'identifiant du PlanEtalon pour les emprunts</param>
        /// <param name="typeDossier">Le type dossier.</param>
        /// <param name="dossierGereTVA">Le dossier gère TVA.</param>
        /// <param name="nbDecimalesArrondiMontant">Les decimales.</param>
        /// <param name="tailleCompte">la taille du compte</param>
        /// <param name="preferenceContrat">Les préférences.</param>
        /// <param name="filtre">Les filtres de consultation.</param>
        /// <param name="listeMetier">Retour la liste des contrats.</param>
        /// <param name="br">Le Business Result</param>
        /// <returns>Les données pour l'édition.</returns>
        [OperationContract]
        List<LigneClotureContrat> ObtenirDonneeCloturePourEdition(Guid dossierId, Guid idExercice, int? domaineIdEtalon,
        Guid idEtalonEmpruntContrat, string typeDossier, bool dossierGereTVA, int nbDecimalesArrondiMontant,
        int tailleCompte, CO_PrefContrat preferenceContrat, FiltresConsultationContrat filtre, out List<Contrat> listeMetier, out BusinessResult br);

        /// <summary>
        /// Calcule les données de clôture pour la simulation des échéancier.
        /// </summary>
        /// <param name="dossierId">Le dossier.</param>
        /// <param name="idExercice">L'exercice.</param>
        /// <param name="domaineIdEtalon">Le domaine étalon</param>
        /// <param name="etalonEmpruntContratId">L'identifiant du PlanEtalon pour les emprunts</param>
        /// <param name="typeDossier">Le type du dossier.</param>
        /// <param name="dossierGereTVA">Le gève TVA.</param>
        /// <param name="nbDecimalesArrondiMontant">Les décimales.</param>
        /// <param name="tailleCompte">la taille du compte</param>
        /// <param name="preferenceContrat">Les préférences.</param>
        /// <param name="listeDatesDebutExercices">Les dates de début des exercices.</param>
        /// <param name="listesDatesDebutAnterieures">Les dates de début des exercices antérieures.</param>
        /// <param name="br">Le Business Result</param>
        /// <returns>Les données pour l'édition.</returns>
        [OperationContract]
        List<EditionContratSimulation> CalculerChargesEditionSimulation(Guid dossierId, Guid idExercice,
            int? domaineIdEtalon,
            Guid etalonEmpruntContratId, string typeDossier, bool dossierGereTVA, int nbDecimalesArrondiMontant,
            int tailleCompte, CO_PrefContrat preferenceContrat, List<DateTime> listeDatesDebutExercices, List<DateTime> listesDatesDebutAnterieures, out BusinessResult br);

        /// <summary>
        /// Calcule les données de clôture pour l'édition des échéanciers.
        /// </summary>
        /// <param name="dossierId">Le dossier.</param>
        /// <param name="idExercice">L'exercice.</param>
        /// <param name="domaineIdEtalon">Le domaine étalon</param>
        /// <param name="etalonEmpruntContratId">L'identifiant du PlanEtalon pour les emprunts</param>
        /// <param name="typeDossier">Le type du dossier.</param>
        /// <param name="dossierGereTVA">Le gère TVA.</param>
        /// <param name="nbDecimalesArrondiMontant">Les décimales.</param>
        /// <param name="tailleCompte">la taille du compte</param>
        /// <param name="preferenceContrat">Les préférences.</param>
        /// <param name="filtre">Le filtre de consultation sélectionné.</param>
        /// <param name="listeMetier">Retour la liste des contrats traités.</param>
        /// <param name="listeCumuls">Retour les cumuls pour les contrats traités.</param>
        /// <param name="listeInfoCloture">Retour les infos de clôture des contrats traités.</param>
        /// <param name="br">Le Business Result</param>
        [OperationContract]
        void CalculerChargesEdition(Guid dossierId, Guid idExercice, int? domaineIdEtalon,
            Guid etalonEmpruntContratId, string typeDossier, bool dossierGereTVA, int nbDecimalesArrondiMontant,
            int tailleCompte, CO_PrefContrat preferenceContrat, FiltresConsultationContrat filtre, out List<Contrat> listeMetier,
            out List<CalculContrat> listeCumuls, out List<InfoClotureContrat> listeInfoCloture, out BusinessResult br);

        /// <summary>
        /// Calculer les charges du contrat pour les lignes de cloture, implantation synchrone
        /// </summary>
        /// <param name="dossierId">dossier de travail</param>
        /// <param name="dossierGereTVA">dossier gere tva</param>
        /// <param name="nbDecimalesArrondiMontant">arrondi</param>
        /// <param name="tailleCompte">taille compte</param>
        /// <param name="preferenceContrat">preference du dossier</param>
        /// <param name="dateDebutExo">date de début de l'exercice</param>
        /// <param name="dateFinExo">date de fin de l'exercice</param>
        /// <param name="listeContrat">liste contrats à traiter</param>
        /// <param name="listeCalculContrat">liste des calculs contrat à partir des contrats precedents</param>
        /// <param name="listeCompteContrat">liste des comptes contrat pour la tva</param>
        /// <param name="infoClotureContratIn">liste des infos de clture des contrats</param>
        /// <param name="infoClotureContratOut">liste des infos de clture des contrats</param>
        /// <param name="estDossierReelSimplifie">le dossier est au régime réé simplifié</param>
        /// <returns>les lignes de calcul pour edition cloture contrat</returns>
        [OperationContract]
        BusinessResult<List<LigneClotureContrat>> CalculerChargesContrat(Guid dossierId, bool dossierGereTVA, int nbDecimalesArrondiMontant,
        int tailleCompte, CO_PrefContrat preferenceContrat, DateTime dateDebutExo, DateTime dateFinExo, List<Contrat> listeContrat,
        List<CalculContrat> listeCalculContrat, List<CompteContrat> listeCompteContrat, List<InfoClotureContrat> infoClotureContratIn,
        out List<InfoClotureContrat> infoClotureContratOut, bool estDossierReelSimplifie);

        /// <summary>
        ///     Vérifier la présence d'un visa module pour cette fonctionnalité.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier actif.</param>
        /// <param name="dateReference">date de référence.</param>
        /// <param name="br">objet cummun de retour des méthodes.</param>
        /// <returns>True si le visa module existe.</returns>
        [OperationContract]
        bool VerifierPresenceVisaModule(Guid dossierId, DateTime dateReference, out BusinessResult br);


        /// <summary>
        /// Vérifie si le plan unilatéral est CCA avec implantation CAP et PRE seulement
        /// </summary>
        /// <param name="dossierId">Le dossier</param>
        /// <returns>Le résultat</returns>
        [OperationContract]
        BusinessResult<bool> EstCalculCcaCapPreLoyerSeulement(Guid dossierId);


    }
}
