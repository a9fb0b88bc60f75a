namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    using Lanlavik.Compta.ComptaGenerale.Common.Visa;
    using Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// Interface du service des emprunts
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEmpruntService : IServiceBase, IPreferenceValeurService<CO_PrefEmprunt>, IPreferenceComptaService<PrefEmprunt>
    {
        #region Méthodes

        /// <summary>
        /// Vérifier si le numéro d'emprunt existe déjà
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="numero"></param>
        /// <param name="businessResult"></param>
        /// <returns></returns>
        [OperationContract]
        Nullable<Guid> VerifierUniciteNumeroEmprunt(Guid dossierId, string numero, out BusinessResult businessResult);

        /// <summary>
        /// Enregistrer un emprunt avec ses décaissements, remboursements, ses écheances
        /// </summary>
        /// <param name="emprunt">L'emprunt</param>
        /// <param name="idExercice">Identifiant de l'exercice associé au décaissement</param>
        /// <param name="objet">L'objet de l'emprunt</param>
        /// <param name="dateRealisation">Date de la réalisation</param>
        /// <param name="criteresEtendue">Critères permettant d'indiquer le périmètre des objets nécéssaires dans l'emprunt et son service</param>
        /// <param name="businessResult">l'objet permettant de récupèrer les infos d'exécution du servic</param>
        /// <returns></returns>
        [OperationContract]
        Emprunt EnregistrerEmpruntAvecObjet(Emprunt emprunt, Nullable<Guid> idExercice, ObjetEmprunt objet, DateTime dateRealisation, EnumCriteresEtendueEmprunt criteresEtendue, out BusinessResult businessResult);

        /// <summary>
        /// Enregistrer une liste d'emprunts
        /// </summary>
        /// <param name="emprunts"></param>
        /// <param name="infoClotureEmprunts"></param>
        /// <param name="listeBr"></param>
        [OperationContract]
        void EnregistrerEmpruntsImport(List<Emprunt> emprunts, List<InfoClotureEmprunt> infoClotureEmprunts, out Dictionary<Guid, BusinessResult> listeBr);

        /// <summary>
        /// Supprimer l'emprunt identifié par empruntId
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier comptable</param>
        /// <param name="empruntId">Identifiant de l'emprunt</param>
        /// <param name="businessResult">Résultat de l'opération</param>
        [OperationContract]
        void SupprimerEmprunt(Guid dossierId, Guid empruntId, out BusinessResult businessResult);

        /// <summary>
        /// Charger le dernier numéro d'ordre des décaissements / remboursements pour un emprunt.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="br">L'objet résultat d'exécution du service.</param>
        /// <returns>
        /// Retourne le dernier numéro d'ordre des décaissements / remboursements pour un emprunt.
        /// </returns>
        [OperationContract]
        int ObtenirDernierNumeroOrdreEmprunt(Guid dossierId, out BusinessResult br);

        /// <summary>
        /// Obtient le 1er emprunt du dossier (pour savoir si c'est null ça sent le 1er accès au module, faire le test à part)
        /// </summary>
        /// <param name="dossierId">Identifiant dossier</param>
        /// <param name="br">L'objet résultat d'exécution du service</param>
        /// <returns>Date du premier emprunt du dossier</returns>
        [OperationContract]
        Nullable<DateTime> ObtenirDatePremierEmprunt(Guid dossierId, out BusinessResult br);

        /// <summary>
        /// Vérifier si le compte d'emprunt est lié à un emprunt
        /// </summary>
        /// <param name="idCompteEmprunt">L'identifiant du compte</param>
        /// <param name="br">L'objet résultat d'exécution du service.</param>
        /// <returns>
        /// Retourne si le compte d'emprunt est lié à un emprunt
        /// </returns>
        [OperationContract]
        bool EstCompteEmpruntLieAEmprunt(Guid idCompteEmprunt, out BusinessResult br);

        /// <summary>
        /// Charger l'entité Emprunt
        /// </summary>
        /// <param name="idEmprunt">Identifiant emprunt à charger</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="idExercice">Identifiant de l'exercice</param>
        /// <param name="criteresEtendue">Critères permettant d'indiquer le périmètre des objets nécéssaires dans l'emprunt et son service</param>
        /// <param name="br">Object retour du service permettant de savoir si l'emprunt a bien été enregistré.</param>
        /// <returns></returns>
        [OperationContract]
        Emprunt ChargerEmprunt(Guid idEmprunt, Guid dossierId, Nullable<Guid> idExercice, EnumCriteresEtendueEmprunt criteresEtendue, out BusinessResult br);

        /// <summary>
        /// Charger l'entité Emprunt et ses visas
        /// </summary>
        /// <param name="idEmprunt">Identifiant emprunt à charger</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="idExercice">Identifiant de l'exercice</param>
        /// <param name="criteresEtendue">Critères permettant d'indiquer le périmètre des objets nécéssaires dans l'emprunt et son service</param>
        /// <param name="emprunt">L'emprunt</param>
        /// <param name="visaEmprunt">Le visa de l'emprunt</param>
        /// <param name="visaModule">Le visa du module</param>
        /// <param name="br">Object retour du service permettant de savoir si l'emprunt a bien été enregistré.</param>
        /// <returns></returns>
        [OperationContract]
        void ChargerEmpruntEtVisas(Guid idEmprunt, Guid dossierId, Nullable<Guid> idExercice, EnumCriteresEtendueEmprunt criteresEtendue, out Emprunt emprunt, out VisaEntite visaEmprunt, out VisaModule visaModule, out BusinessResult br);

        /// <summary>
        /// Charger la liste des emprunt
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="idExercice">Identifiant de l'exercice</param>
        /// <param name="criteresEtendue">Critères permettant d'indiquer le périmètre des objets nécéssaires dans l'emprunt et son service</param>
        /// <param name="br">Object retour du service permettant de savoir si l'emprunt a bien été enregistré.</param>
        /// <returns>Retourne la liste des emprunts chargés</returns>
        [OperationContract]
        List<Emprunt> ChargerListeEmprunt(Guid dossierId, Nullable<Guid> idExercice, EnumCriteresEtendueEmprunt criteresEtendue, out BusinessResult br);

        /// <summary>
        /// Charger la liste des emprunt avec leur déblocage
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="criteresEtendue">Critères permettant d'indiquer le périmètre des objets nécéssaires dans l'emprunt et son service</param>
        /// <param name="br">Object retour du service permettant de savoir si l'emprunt a bien été enregistré.</param>
        /// <returns>Retourne la liste des emprunts chargés</returns>
        [OperationContract]
        List<Emprunt> ChargerListeEmpruntAvecDeblocage(Guid dossierId, EnumCriteresEtendueEmprunt criteresEtendue, out BusinessResult br);

        /// <summary>
        /// Charge la liste des objets emprunts
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="br">Object retour du service permettant de savoir si l'emprunt a bien été enregistré.</param>
        /// <returns>Retourne la liste des objets emprunts</returns>
        [OperationContract]
        List<ObjetEmprunt> ChargerListeObjet(Guid dossierId, out BusinessResult br);

        /// <summary>
        /// Test si le numéro d'emprunt existe déjà pour le domaine et le dossier en cours
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="empruntId">Identifiant de l'emprunt</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="numeroEmprunt">Le numéro de l'emprunt</param>
        /// <param name="br">Object retour du service </param>
        /// <returns></returns>
        [OperationContract]
        bool NumeroEmpruntExiste(Guid dossierId, Guid empruntId, int domaineId, string numeroEmprunt, out BusinessResult br);

        /// <summary>
        /// Enregistre le montant absorbé pour le calcul du capital restant dû d'un emprunt
        /// </summary>
        /// <param name="donneesCapitalRestantDu">Données.</param>
        /// <param name="br">L'objet résultat d'exécution du service.</param>
        [OperationContract]
        void EnregistrerDonneesCapitalRestantDuSaisiEmprunt(DonneesCapitalRestantDuSaisiEmprunt donneesCapitalRestantDu, out BusinessResult br);

        /// <summary>
        /// Obtient l'identifiant de l'emprunt par défaut pour le réglement via trésorerie.
        /// Si le numéro et le compte d'emprunt existe, on le retourne
        /// Sinon on élargie à ceux dont le compte contrepartie est le compte d'emprunt et sont du sens de l'emprunt
        /// Sinon if élargie à ceux dont le compte contrepartie est le compte d'emprunt
        /// et si aucun emprunt du bon sens, on prend un emprunt du mauvais sens ordonné par numéro de l'emprunt;
        /// sinon on ne prend en compter que les emprunt du bon sens et on les ordonnent par identifiant d'emprunt descendant
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="numero">Le numéro de l'emprunt</param>
        /// <param name="compte">Le compte de l'emprunt</param>
        /// <param name="br">Résultat de l'exécution du service</param>
        /// <returns>Retourne l'identifiant de l'emprunt par défaut pour le réglement via trésorerie</returns>
        [OperationContract]
        Guid ObtenirIdEmpruntParDefautPourRemboursement(Guid dossierId, string numero, string compte, out BusinessResult br);

        /// <summary>
        /// Charge l'entité Emprunt par son numéro
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="idExercice">Identifiant de l'exercice</param>
        /// <param name="numero">Le numéro de l'emprunt</param>
        /// <param name="criteresEtendue">Critères permettant d'indiquer le périmètre des objets nécéssaires dans l'emprunt et son service</param>
        /// <param name="br">Object retour du service permettant de savoir si l'emprunt a bien été enregistré.</param>
        /// <returns></returns>
        [OperationContract]
        Emprunt ChargerEmpruntParNumero(Guid dossierId, Guid idExercice, string numero, EnumCriteresEtendueEmprunt criteresEtendue, out BusinessResult br);

        /// <summary>
        /// Initialiser le passage d'écriture au regard des préférences du module emprunt
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="simulationEntreprise">Simulation PE Entreprise</param>
        /// <param name="simulationAssocie">Simulation PE CFar</param>
        /// <param name="gestionAssocie">Gestion des associés</param>
        /// <param name="br">Résultat d'exécution de l'appel au service</param>
        [OperationContract]
        void InitialiserPassageEcriture(Guid dossierId, out bool simulationEntreprise, out bool simulationAssocie, out bool gestionAssocie, out BusinessResult br);

        /// <summary>
        /// Réalise le report des échéances selon la date des emprunts sélectionnés
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="listeIdEmprunts">Liste des entités indiquant l'emprunt à reporter et la date en cours associée</param>
        /// <param name="dateReference">Date de l'écheance</param>
        /// <param name="businessResult">Le businessResult de l'appel du service qui permettra d'indiquer les messages d'erreurs si besoin</param>
        /// <returns>Retourne un booléen permettant d'indiquer si le service est allé au bout de son enregistrement ou non</returns>
        [OperationContract]
        bool ReporterEcheancesEmprunts(Guid dossierId, HashSet<Guid> listeIdEmprunts, DateTime dateReference, out BusinessResult businessResult);

        /// <summary>
        /// Obtient l'identifiant du compte d'emprunt à partir d'un compte comptable général
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="compteComptaGenerale">Le compte comptable général.</param>
        /// <param name="br">L'objet résultat d'exécution du service.</param>
        /// <returns>
        /// Retourne l'identifiant du compte d'emprunt ou Guid.Empty
        /// </returns>
        [OperationContract]
        Guid ObtenirIdCompteEmpruntAPartirCompteComptaGenerale(Guid dossierId, string compteComptaGenerale, out BusinessResult br);

        /// <summary>
        /// Retourne les données d'écheancier pour l'édition d'emprunt
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="dateDebutExoN">Date de début de l'exercice N.</param>
        /// <param name="dateFinExoN">Date de fin de l'exercice N.</param>
        /// <param name="dateDateExoNPlus14">Date de fin de l'exercice N+14.</param>
        /// <param name="br">Object retour du service permettant de savoir si l'emprunt a bien été lu.</param>
        /// <returns>Retourner les données d'écheancier pour l'édition d'emprunt</returns>
        [OperationContract]
        List<EditionEcheancierEmprunt> ObtenirDonneesEcheancierPourEditionEmprunt(Guid dossierId, DateTime dateDebutExoN, DateTime dateFinExoN, DateTime dateDateExoNPlus14, out BusinessResult br);

        /// <summary>
        /// Obtenir les cumuls des écéhances par exercice
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="datesDebutExercice">Les dates de début d'exercice.</param>
        /// <param name="br">Object retour du service permettant de savoir si l'emprunt a bien été lu.</param>
        /// <returns>Retourne les cumuls des écéhances par exercice</returns>
        [OperationContract]
        List<TransfertLiasseEmprunt> ObtenirCumulsEcheancesParExercice(Guid dossierId, DateTime[] datesDebutExercice, out BusinessResult br);

        /// <summary>
        /// Charger la liste des emprunts pour le passage d'écritures.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="dateDebut">Date de début.</param>
        /// <param name="dateFin">Date de fin.</param>
        /// <param name="br">Object retour du service permettant de savoir si l'emprunt a bien été lu.</param>
        /// <returns>Retourne la liste des emprunts</returns>
        [OperationContract]
        List<Emprunt> ChargerListeEmpruntPourPassageEcritures(Guid dossierId, DateTime dateDebut, DateTime dateFin, out BusinessResult br);

        /// <summary>
        /// Charger la liste des emprunts sur le stade de remboursement
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="stadeRemboursement">Stade de remboursement.</param>
        /// <param name="br">Object retour du service permettant de savoir si l'emprunt a bien été lu.</param>
        /// <returns>Retourne la liste des emprunts sur le stade de remboursement</returns>
        [OperationContract]
        List<Emprunt> ChargerListeEmpruntStadeRemboursement(Guid dossierId, EnumStadeRemboursementEmprunt stadeRemboursement, out BusinessResult br);

        /// <summary>
        /// Indique si la mouvementation par passage est possible pour le dossier
        /// </summary>
        /// <param name="idDossier">Id du dossier</param>
        /// <param name="dateDebut">Date de début des ECH</param>
        /// <param name="dateFin">Date de fin des ECH</param>
        /// <returns>Présence d'écritures prévues</returns>
        [OperationContract]
        BusinessResult<bool> VerifierPresenceEchsPrevues(Guid idDossier, DateTime dateDebut, DateTime dateFin);

        #endregion
    }
}
