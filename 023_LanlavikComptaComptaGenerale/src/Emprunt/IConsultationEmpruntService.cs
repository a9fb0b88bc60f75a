namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.Common;
    using Lanlavik.Compta.ComptaGenerale.Common.Visa;
    using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System.ServiceModel;

    /// <summary>
    /// Service de calcul de la consultation des emprunts
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IConsultationEmpruntService : IServiceBase
    {
        /// <summary>
        /// Charge les listes de la consultation d'emprunt
        /// </summary>
        /// <param name="idEntreprise">Identifiant du dossier cible</param>
        /// <param name="idEtalon">Identifiant de l'étalon du dossier cible</param>
        /// <param name="domaineEtalonId">Iddentifiant du domaine dossier</param>
        /// <param name="typeDossier">Type dossier code du dossier</param>
        /// <param name="filtres">Les filtres de consultation d'emprunt</param>
        /// <param name="tailleComptes">Taille les comptes d'emprunt</param>
        /// <param name="codeExerciceDateFinConsultation">Le code exercice de la fin</param>
        /// <param name="exerciceAnalytiqueId">Identifiant de l'exercice analytique</param>
        /// <param name="analytique">Tout les emprunt ou uniquement sens analytique</param>
        /// <param name="listeSituations">Liste des situations de la consultation</param>
        /// <param name="listeComptesEmpruntConsultation">Liste des comptes emprunt</param>
        /// <param name="listeEmpruntsConsultation">Liste des emprunts</param>
        /// <param name="listeDonneesCalculeesConsultation">Liste des situations calculées</param>
        /// <param name="listeVisa">Liste des visa</param>
        /// <param name="visaModule">visa module</param>
        /// <param name="listeRadicalConsultation">Liste des radicaux triéest</param>
        /// <param name="listeDonneesCapitalRestantDuSaisi">Liste capital restant du saisi , peut contenir null</param>
        /// <param name="br">Business result du traitement</param>
        [OperationContract]
        void ChargerListesConsultationEmprunt(Guid idEntreprise, Guid idEtalon, int? domaineEtalonId, string typeDossier, FiltresConsultationEmprunt filtres, int tailleComptes, int codeExerciceDateFinConsultation, Guid exerciceAnalytiqueId, bool analytique, out List<SituationConsultationEmprunt> listeSituations, out List<CompteEmprunt> listeComptesEmpruntConsultation, out List<Emprunt> listeEmpruntsConsultation, out List<DonneesCalculeesEmpruntConsultationEmprunt> listeDonneesCalculeesConsultation, out List<VisaEntite> listeVisa, out VisaModule visaModule, out List<RadicalConsultationEmprunt> listeRadicalConsultation, out List<DonneesCapitalRestantDuSaisiEmprunt> listeDonneesCapitalRestantDuSaisi, out BusinessResult br);

        /// <summary>
        /// Charge dans une méthode à part un emprunt donné
        /// </summary>
        /// <remarks>permet de passer des listes de compte et radicaux en cache</remarks>
        /// <param name="idEntreprise">Identifiant du dossier cible</param>
        /// <param name="idEtalon">Identifiant de l'étalon du dossier cible</param>
        /// <param name="domaineEtalonId">Iddentifiant du domaine dossier</param>
        /// <param name="typeDossier">Type dossier code du dossier</param>
        /// <param name="tailleComptes">Taille les comptes d'emprunt</param>
        /// <param name="idEmprunt">Identifiant de l'emprunt voulu</param>
        /// <param name="codeExerciceDateFinConsultation">Le pcode exercice de la fin</param>
        /// <param name="filtreConsultation">filtre utilisateur pour la générations</param>
        /// <param name="visaEntite">Visa de l'entité voulu</param>
        /// <param name="donneesCalculeesConsultation">Données calculés de l'entités voulues</param>
        /// <param name="radical">Le radical de l'emprunt voulu</param>
        /// <param name="listeDonneesCapitalRestantDuSaisi">Liste capital restant du saisi , peut contenir null</param>
        /// <param name="br">Business Result de la méthode</param>
        /// <returns>L'emprunt recherché</returns>
        [OperationContract]
        Emprunt ChargerEmpruntPourConsultation(Guid idEntreprise, Guid idEtalon, int? domaineEtalonId, string typeDossier, int tailleComptes, Guid idEmprunt, int codeExerciceDateFinConsultation, FiltresConsultationEmprunt filtreConsultation, out VisaEntite visaEntite, out DonneesCalculeesEmpruntConsultationEmprunt donneesCalculeesConsultation, out RadicalConsultationEmprunt radical, out List<DonneesCapitalRestantDuSaisiEmprunt> listeDonneesCapitalRestantDuSaisi, out BusinessResult br);

        /// <summary>
        /// Modifier les informations de l'emprunt
        /// </summary>
        /// <param name="emprunt">emprunt a modifier en base</param>
        /// <param name="idExercice">exercice en cours de travail</param>
        /// <param name="etendue">Etendue de l'emprunt a modifier</param>
        /// <param name="objet">L'objet que l'utilisateur veut modifier sur l'emprunt</param>
        /// <param name="dateRealisation">Date de realisation pour un remboursement anticipé</param>
        /// <param name="kRestantDu">k restant du à modifier, peut contenir null</param>
        /// <param name="empruntOut">Emprunt modifié</param>
        /// <param name="br">BusinessResult de la méthode</param>
        [OperationContract]
        void ModifierEmprunt(Emprunt emprunt, Guid idExercice, EnumCriteresEtendueEmprunt etendue, ObjetEmprunt objet, DateTime dateRealisation, DonneesCapitalRestantDuSaisiEmprunt kRestantDu, out Emprunt empruntOut, out BusinessResult br);

        /// <summary>
        /// Fait la correspondance entre la liste de radicaux et un dictionnaire exploitable pour la consultation
        /// </summary>
        /// <remarks>utilise pour le cache</remarks>
        /// <param name="listeRad">liste de radicos</param>
        /// <returns>dictionnaire recuperable en O1</returns>
        [OperationContract]
        Dictionary<string, Guid> TransformeListeRadicauxEnDictionnaireDossier(List<RadicalEmprunt> listeRad);

        /// <summary>
        /// Fait la correspondance entre la liste de radicaux et un dictionnaire exploitable pour la consultation
        /// </summary>
        /// <remarks>utilise pour le cache</remarks>
        /// <param name="listeRad">liste de radicos</param>
        /// <returns>dictionnaire recuperable en O1</returns>
        [OperationContract]
        Dictionary<string, Guid> TransformeListeRadicauxEnDictionnaireEtalon(List<RadicalEmpruntEtalon> listeRad);

        /// <summary>
        /// Fait la correspondance entre la liste de radicaux et un dictionnaire exploitable pour la consultation
        /// </summary>
        /// <remarks>utilise pour le cache</remarks>
        /// <param name="listeRad">liste de radicos</param>
        /// <returns>dictionnaire recuperable en O1</returns>
        [OperationContract]
        Dictionary<string, Guid> TransformeListeRadicauxEnDictionnaireStandard(List<RadicalEmpruntStandard> listeRad);

        /// <summary>
        /// Charge les listes pour l'edition de clotures d'emprunts
        /// </summary>
        /// <param name="idEntreprise">Id du Dossier cible</param>
        /// <param name="idEtalon">Id du Dossier etalon</param>
        /// <param name="domaineEtalonId">domaine Id du Dossier cible</param>
        /// <param name="typeDossier">Type de dossier code</param>
        /// <param name="tailleComptes">Taille des comptes</param>
        /// <param name="br">BusinessResult</param>
        /// <returns>listeComptes</returns>
        [OperationContract]
        List<CompteEmprunt> ChargerListesComptesClotureEmprunt(Guid idEntreprise, Guid idEtalon, int? domaineEtalonId, string typeDossier, int tailleComptes, out BusinessResult br);

        /// <summary>
        /// Vérifie que le numéro d'emprunt saisi par l'utilisateur n'éxiste pas déjà pour un autre emprunt
        /// </summary>
        /// <param name="domaineId">le domaine ID du dossier</param>
        /// <param name="dossierId">LE dossier id du dossier courant</param>
        /// <param name="empruntId">L'id de l'emprunt saisi</param>
        /// <param name="numeroEmprunt">Le numéro d'emprunt saisit par l'utilisateur</param>
        /// <param name="br">BusinessResult du traitement</param>
        /// <returns>TRUE si le numéro d'emprunt éxiste, FALSE si le radical est unique</returns>
        [OperationContract]
        bool NumeroEstDejaUtiliser(int domaineId, Guid dossierId, Guid empruntId, string numeroEmprunt, out BusinessResult br);

        /// <summary>
        /// Valide la fonction d'ajustement pour permettre de corriger les montants d'échéances réelles d'un emprunt
        /// </summary>
        /// <param name="idEmprunt">Identifiant de l'emprunt</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="prevue">Données des écheances</param>
        /// <param name="corrigee">Nouvelles données prenant en compte les modifications des montants d'échéances réelles</param>
        /// <param name="periode">Période sur laquelle sont corrigées les échéances</param>
        /// <param name="dateModifEcheancier">Date de modification de l'échéancier</param>
        /// <param name="dateModifCriteresEcheancier">Date de modification des critères de l'échéancier</param>
        /// <param name="br">Resultat de la méthode</param>
        /// <param name="nombreDecimales">Nombre de décimales</param>
        [OperationContract]
        void ValiderAjustementVersement(Guid idEmprunt, Guid dossierId, TotalEcheancesConsultationEmprunt prevue, TotalEcheancesConsultationEmprunt corrigee, IntervalDate periode, DateTime dateModifEcheancier, DateTime dateModifCriteresEcheancier, int nombreDecimales, out BusinessResult br);

        /// <summary>
        /// Complete des infos sur les comptes de comptabilté général du compte souche
        /// </summary>
        /// <param name="idEntreprise">Identifiant de l'entreprise/du dossier</param>
        /// <param name="idEtalon">Identifiant de l'étalon</param>
        /// <param name="domaineEtalonId">Domaine de l'étalon</param>
        /// <param name="typeDossier">Type du dossier</param>
        /// <param name="listeComptesEmpruntConsultation">Liste des comptes emprunt</param>
        /// <param name="listeInfoEtalon">Informations de l'étalon</param>
        /// <param name="tailleComptes">Taille des comptes</param>
        /// <returns>Un ConteneurCaracteristiqueCompteEmprunt</returns>
        [OperationContract]
        BusinessResult<ConteneurCaracteristiqueCompteEmprunt> CompleteCaracteristiquesCompteRadicalPlusProche(
            Guid idEntreprise,
            Guid idEtalon,
            int? domaineEtalonId,
            string typeDossier,
            List<CompteEmprunt> listeComptesEmpruntConsultation,
            List<Guid> listeInfoEtalon,
            int tailleComptes);

        /// <summary>
        /// Charge les listes pour l'edition de clotures d'emprunts
        /// </summary>
        /// <param name="dossierId">Id du Dossier cible</param>
        /// <param name="idExercice">Id de l'exercice</param>
        /// <param name="filtres">Les filtres de consultation d'emprunt</param>
        /// <param name="dateConsultation">Interval date de consultation</param>
        /// <param name="codeExerciceDateFinConsultation">code exercice de la fin de consultation</param>
        /// <param name="analytique">Tout emprunt ou seulement avec analytique</param>
        /// <param name="listeEmpruntsCloture">liste Emprunt Clotures</param>
        /// <param name="listeDonneesCalculeesConsultation">liste Donnees Calculees Consultation</param>
        /// <param name="listeVisasEntites">liste Visas Entites</param>
        /// <param name="visaModule">visa Module</param>
        /// <param name="br">BusinessResult</param>
        [OperationContract]
        void ChargerListesClotureEmprunt(Guid dossierId, Guid idExercice, FiltresConsultationEmprunt filtres, IntervalDate dateConsultation, int codeExerciceDateFinConsultation, bool analytique, out List<Emprunt> listeEmpruntsCloture, out List<DonneesCalculeesEmpruntConsultationEmprunt> listeDonneesCalculeesConsultation, out List<VisaEntite> listeVisasEntites, out VisaModule visaModule, out BusinessResult br);

        /// <summary>
        /// Permet de charger les radicaux nécessaires pour charger les emprunts correspondant au filtre dateSituation 
        /// </summary>
        /// <param name="idEntreprise">Id du Dossier cible</param>
        /// <param name="typeDossierCode">Type de dossier code</param>
        /// <param name="etalonId">Id du dossier etalon</param>
        /// <param name="domaineEtalonId">domaine Id du Dossier cible</param>
        /// <param name="br">BusinessResult</param>
        /// <returns>Liste de radicaux</returns>
        [OperationContract]
        List<RadicalConsultationEmprunt> ChargerListeRadicauxConsultation(Guid idEntreprise, string typeDossierCode, Guid? etalonId, int? domaineEtalonId, out BusinessResult br);

        /// <summary>
        /// Recherche sur le module d'emprunt les echéances à rembourser sur une période donnée.
        /// </summary>
        /// <param name="dossierId">Dossier en cours</param>
        /// <param name="dateDebutConsultation">Date de début</param>
        /// <param name="dateFinConsultation">Date de fin</param>
        /// <param name="br">Resultat du traitement.</param>
        /// <returns>Resultat de la méthode RembourserEcheancesModuleEmpruntPourPeriodeConsultation</returns>
        [OperationContract]
        bool RembourserEcheancesModuleEmpruntPourPeriodeConsultation(DateTime dateDebutConsultation, DateTime dateFinConsultation, Guid dossierId, out BusinessResult br);
    }
}
