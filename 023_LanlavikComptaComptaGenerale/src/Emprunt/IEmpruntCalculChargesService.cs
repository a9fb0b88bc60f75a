namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System.ServiceModel;

    /// <summary>
    /// Service du module emprunt
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEmpruntCalculChargesService : IServiceBase
    {
        /// <summary>
        /// Méthode permettant de calculer les charges Ech Réelles N (si besoin) et Report N+1 (si besoin) pour la clôture donnée
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours</param>
        /// <param name="idExercice">Identifiant de l'exercice en cours</param>
        /// <param name="idEtalon1">Identifiant de l'étalon en cours</param>
        /// <param name="domaineEtalonId">Identifiant du domaine du dossier en cours</param>
        /// <param name="typeDossier">Type du dossier en cours</param>
        /// <param name="nombreDecimalesArrondiMontant">Nombre de décimales d'arrondi des montants</param>
        /// <param name="tailleNumeroCompte">Taille des numéros de comptes</param>
        /// <param name="prefEmprunt">Préférences du dossier</param>
        /// <param name="dateDebut">Date de début de la clôture</param>
        /// <param name="dateFin">Date de fin de la clôture</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult CalculerChargesNEtReportNPlus1PourCloture(Guid dossierId, Guid idExercice, Guid idEtalon1, int? domaineEtalonId, string typeDossier, short nombreDecimalesArrondiMontant, short tailleNumeroCompte, CO_PrefEmprunt prefEmprunt, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Méthode permettant d'obtenir les charges à afficher pour la consultation d'emprunt
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours</param>
        /// <param name="nombreDecimalesArrondiMontant">Nombre de décimales d'arrondi des montants</param>
        /// <param name="prefEmprunt">Préférences emprunt du dossier</param>
        /// <param name="dateReference">Date de référence de la consultation</param>
        /// <param name="listeEmprunts">Liste des emprunts à consulter</param>
        /// <param name="listeCompte">Liste des comptes de ces emprunts</param>
        /// <param name="empruntCalcules">Liste des données calculées des emprunts</param>
        /// <param name="listeCumulMouvements">Liste des cumuls des mouvements</param>
        /// <param name="comptesChargesUtilises">Liste des comptes de charges utiliser pour le calcul</param>
        /// <param name="listeInfoChargeClotureEmprunt">Liste des charges Echu et PréEchu</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult ObtenirChargesConsultation(Guid dossierId, short nombreDecimalesArrondiMontant, CO_PrefEmprunt prefEmprunt, DateTime dateReference, List<Emprunt> listeEmprunts, List<CompteEmprunt> listeCompte, List<DonneesCalculeesEmpruntConsultationEmprunt> empruntCalcules, List<CumulMouvement> listeCumulMouvements, out List<string> comptesChargesUtilises, out List<InfoChargeClotureEmprunt> listeInfoChargeClotureEmprunt);

        /// <summary>
        /// Méthode permettant d'obtenir les données de clôture pour l'édition d'emprunt
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours</param>
        /// <param name="idExercice">Identifiant de l'exercice en cours</param>
        /// <param name="etalonEmpruntContratId">Identifiant de l'étalon</param>
        /// <param name="domaineEtalonId">Identifiant du domaine de l'étalon</param>
        /// <param name="typeDossier">Type du dossier</param>
        /// <param name="nbDecimalesArrondiMontant">Nombre de décimales d'arrondi des montants</param>
        /// <param name="tailleNumeroCompte">Taille des numéros de compte</param>
        /// <param name="prefEmprunt">Préférences emprunt du dossier</param>
        /// <param name="dateSituation">Date de la situation</param>
        /// <param name="analytique">Mode analytique</param>
        /// <param name="filtre">Filtre</param>
        /// <param name="listeRadicaux">Liste des radicaux</param>
        /// <param name="listeClotureEmprunt">Liste des données de clôture</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult ObtenirDonneeCloturePourEdition(Guid dossierId, Guid idExercice, Guid etalonEmpruntContratId, int? domaineEtalonId, string typeDossier, short nbDecimalesArrondiMontant, short tailleNumeroCompte, CO_PrefEmprunt prefEmprunt, DateTime? dateSituation, bool analytique, FiltresConsultationEmprunt filtre, out List<RadicalConsultationEmprunt> listeRadicaux, out List<InfoChargeClotureEmprunt> listeClotureEmprunt);

        /// <summary>
        /// Méthode permettant d'obtenir les charges qui seront passée en écriture
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours</param>
        /// <param name="idExercice">Identifiant de l'exercice en cours</param>
        /// <param name="etalonEmpruntContratId">Identifiant de l'étalon</param>
        /// <param name="domaineEtalonId">Identifiant du domaine de l'étalon</param>
        /// <param name="typeDossier">Type du dossier</param>
        /// <param name="tailleNumeroCompte">Taille des numéros de compte</param>
        /// <param name="nombreDecimalesArrondiMontant">Nombre de décimales d'arrondi des montants</param>
        /// <param name="prefEmprunt">Préférences emprunt du dossier</param>
        /// <param name="dateDebutConsultation">Date de début de consultation</param>
        /// <param name="dateFinConsultation">Date de fin de consultation</param>
        /// <param name="dateDebutCalcul">Date de début de calcul</param>
        /// <param name="dateFinCalcul">Date de fin du calcul</param>
        /// <param name="simulation">Mode simulation</param>
        /// <param name="analytique">Mode analytique</param>
        /// <param name="emprunts">Liste des emprunts</param>
        /// <param name="empruntsCalcules">Liste des données calculées des emprunts</param>
        /// <param name="listeEnumCateg">Liste des catégories d'emprunt</param>
        /// <param name="stadeRemboursement">Stade de remboursement des emprunts</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<List<InfoChargeClotureEmprunt>> ObtenirChargesPassageEcritures(Guid dossierId, Guid idExercice, Guid etalonEmpruntContratId, int? domaineEtalonId, string typeDossier, short tailleNumeroCompte, short nombreDecimalesArrondiMontant, CO_PrefEmprunt prefEmprunt, DateTime dateDebutConsultation, DateTime dateFinConsultation, DateTime dateDebutCalcul, DateTime dateFinCalcul, bool simulation, bool analytique, out List<Emprunt> emprunts, out List<DonneesCalculeesEmpruntConsultationEmprunt> empruntsCalcules, List<EnumCategorieEmprunt> listeEnumCateg, EnumStadeRemboursementEmprunt stadeRemboursement);

        /// <summary>
        /// Méthode permettant de vérifier si l'on a bien un visa module pour le dossier à la date donnée en entrée
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="dateReference">Date de référence</param>
        /// <param name="br">Résultat de la méthode</param>
        /// <returns>Boolean permettant de savoir si l'on a bien un visa</returns>
        [OperationContract]
        bool VerifierPresenceVisaModule(Guid dossierId, DateTime dateReference, out BusinessResult br);
    }
}
