using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Domaine;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Fournisseur des données nécessaires à la saisie des écritures.
    /// </summary>
    public interface IFournisseurDonneesSaisieEcriture : IFournisseurDonneesEcriture
    {
        /// <summary>
        /// Permet de vérifier si le mode de correction de GC est autorisé(CORRECTGC = 1)
        /// </summary>
        /// <returns>Vrai si CORRECTGC = 1, faux sinon</returns>
        BusinessResult<bool> AutorisationCorrectEcriGC();

        /// <summary>
        /// Donne le fournisseur de données du contrôle analytique étalon
        /// </summary>
        /// <returns>Le fournisseur de données du contrôle analytique étalon</returns>
        IFournisseurDonneesControleAnalytiqueEtalon DonnerFournisseurControleAnalytiqueEtalon();

        /// <summary>
        /// Récupère le compte de la TVA dans l'exercice correspondant
        /// </summary>
        /// <param name="liste">La liste des tva du dossier</param>
        /// <param name="exerciceId">L'exerciceId</param>
        /// <returns>Le compteId</returns>
        Guid ChargerCompteIdCodeTVA(List<TVAExo> liste, Guid exerciceId);

        /// <summary>
        /// Charge le compte de contrepartie de la derniere écriture du journal donné.
        /// </summary>
        /// <param name="dossierId">Id du dossier courant</param>
        /// <param name="exerciceId">Id de l'exercice courant</param>
        /// <param name="journalId">Id du journal</param>
        /// <returns>L'id du compte de contrepartie de la derniere écriture du journal donné</returns>
        BusinessResult<Guid?> ChargerCptContrepartieIdDerniereEcriJnl(Guid dossierId, Guid exerciceId, Guid journalId);

        ///<summary>
        ///Charger un DPEntreprise par Id du dossier
        ///<param name="dossierId">identifiant du dossier</param>
        ///</summary>
        BusinessResult<DPEntreprise> ChargerDPEntreprise(Guid dossierId);

        /// <summary>
        /// Récupère le dernier exercice ouvert du dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Le dernier exercice ouvert</returns>
        BusinessResult<Exercice> ChargerDernierExerciceOuvert(Guid dossierId);

        /// <summary>
        /// Charge le libellé de la derniere écriture du journal donné.
        /// </summary>
        /// <param name="dossierId">Id du dossier courant</param>
        /// <param name="exerciceId">Id de l'exercice courant</param>
        /// <param name="journalId">Id du journal</param>
        /// <returns>Le libellé de la derniere écriture du journal donné.</returns>
        BusinessResult<string> ChargerLibelleDerniereEcriJnl(Guid dossierId, Guid exerciceId, Guid journalId);

        BusinessResult<List<DocumentBannette>> ChargerListeDocumentBannetteParId(Guid dossierId, List<Guid> listeDocumentBannetteId, bool inclureDonneesFacture = false);

        /// <summary>
        /// Charge l'identifiant du mode de règlement d'un compte
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant d'exercice</param>
        /// <param name="compteId">Identifiant du compte</param>
        /// <returns>Le mode de règlement</returns>
        BusinessResult<Guid> ChargerModeReglementIdCompte(Guid dossierId, Guid exerciceId, Guid compteId);

        /// <summary>
        /// Récupère le premier exercice ouvert du dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Le premier exercice ouvert</returns>
        BusinessResult<Exercice> ChargerPremierExerciceOuvert(Guid dossierId);

        /// <summary>
        /// Contrôle l'unicité du numéro de pièce
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="journalId">Identifiant du journal</param>
        /// <param name="ecritureId">Identifiant de l'écriture</param>
        /// <param name="noPiece">numéro de pièce à contrôler</param>
        /// <returns>retourne si le numéro de pièce est unique</returns>
        BusinessResult<bool> ControlerUniciteNoPiece(Guid dossierId, Guid exerciceId, Guid? journalId, Guid ecritureId, string noPiece);

        /// <summary>
        /// Permet de récupérer le compteId d'une tva dans l'exercice
        /// </summary>
        /// <param name="dossierId">Id du dossier courant</param>
        /// <param name="exerciceId">Id de l'exercice courant</param>
        /// <param name="tvaId">Id de la tva</param>
        /// <returns>Le compteId s'il existe sinon null</returns>
        BusinessResult<Guid?> DonneCompteIdTvaAExercice(Guid dossierId, Guid exerciceId, Guid tvaId);

        /// <summary>
        /// Retourne l'Id du compte associé au mode de règlement saisi par l'utilisateur lors de sa consultation collaborative
        /// </summary>
        /// <param name="modeRgtId">l'Id du mode de règlement saisi par l'utilisateur</param>
        /// <param name="dossierId">l'Id du dossier courant</param>
        /// <param name="exerciceId">l'Id de l'exercice courant</param>
        /// <returns>L'Id du compte correspondant au mode de règlement saisi par l'utilisateur</returns>
        BusinessResult<Guid?> DonnerCompteReglementId(Guid? modeRgtId, Guid dossierId, Guid exerciceId);

        /// <summary>
        /// récupère l'identifiant de l'exercice courant
        /// </summary>
        /// <returns>l'identifiant de l'exercice courant</returns>
        Guid DonnerExerciceIdCourant();

        /// <summary>
        /// Récupère un mode de réglement
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="modeReglementId">Identifiant du mode de réglement </param>
        /// <returns>Le mode de réglement identifié par l'identifiant fourni</returns>
        BusinessResult<ModeReglementCO> DonnerModeReglement(Guid dossierId, Guid modeReglementId);

        /// <summary>
        /// Methode qui renvoi le MouvementStockAppro d'un mouvement de stock
        /// </summary>
        /// <param name="dossierId">dossierId</param>
        /// <param name="ecriture">ecriture contenant le mouvement detail stock</param>
        /// <param name="mouvementId">mvtId du mouvementDetail stock</param>
        /// <returns>une réprésentation de l'appro du mouvement detail stock</returns>
        BusinessResult<MouvementStockAppro> DonnerMvtStockAppro(Guid dossierId, IRepresentationEcriture ecriture, Guid mouvementId);

        /// <summary>
        /// Charge le nombre de décimale du prix unitaire
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Nombre de décimales pour le prix unitaire</returns>
        BusinessResult<int> DonnerNbDecimalPrixUnitaire(Guid dossierId);

        /// <summary>
        /// Recupère le type de compte pour le numéro de compte donné en paramètre
        /// </summary>
        /// <param name="dossierId">le dossierId du dossier concerné</param>
        /// <param name="exerciceId">l'exerciceId du dossier concerné</param>
        /// <param name="numeroCompte">le numero de compte du compte dont on souhaite récupérer le type</param>
        /// <returns>le type de compte pour le numéro de compte donné en paramètre</returns>
        BusinessResult<TypeCompte?> DonnerTypeCompteParNumero(Guid dossierId, Guid exerciceId, string numeroCompte);

        /// <summary>
        /// Permet de savoir si c'est une base collaborative ou non
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <returns>si c'est une base collaborative</returns>
        BusinessResult<bool> EstBaseCollaborative(int domaineId);

        /// <summary>
        /// Indique si on a la gestion analytique activée
        /// </summary>
        /// <param name="dossierId">L'idenfiant technique du dossier</param>
        /// <returns>le résultat avec un booleen valant true si on a la gestion analytique activée false sinon</returns>
        BusinessResult<bool> EstGestionAnalytique(Guid dossierId);

        /// <summary>
        /// Vérifie l'existence d'opération de relevés en attente pour la consultation collaborative
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="filtre">Filtre utilisé pour la recherche</param>
        /// <returns>Au moins une opération de relevé en attente de type donné</returns>
        BusinessResult<bool> ExisteOperationMiseADispoCollaboratif(Guid dossierId, OperationReleveBancaireFiltre filtre);

        /// <summary>
        /// Charger la liste des catégories de libellés automatiques
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Le résultat contenant :la liste des catégories </returns>
        BusinessResult<List<Categorie>> ObtenirListeCategorie(int domaineId, Guid dossierId);

        /// <summary>
        /// Retourne les journaux filtrés par code ou par type de journal, celon le type de journal passé en entrée.
        /// </summary>
        /// <param name="filtre">filtre fournissant les critères de récupération des journaux</param>
        /// <returns>les journaux filtrés par code ou type</returns>
        BusinessResult<IEnumerable<Journal>> ObtenirListeJournauxFiltree(JournalQueryFilter filtre);

        /// <summary>
        /// Charge le mode de règlement associé au type de règlement défini pour le TypeOperation avec le code fourni
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="codeOperation">le code de l'opération </param>
        /// <returns>Le mode de réglement associé au code opération fourni</returns>
        BusinessResult<ModeReglementCO> ObtenirModeReglementParTypeOperation(Guid dossierId, string codeOperation);

        /// <summary>
        /// Rechercher le libellé suivant celui donné selon la recherche faite
        /// </summary>
        /// <param name="dossierId"> identifiant dossier </param>
        /// <param name="libelleRecherche"> libelle actuel </param>
        /// <param name="contexteLibelleAuto"> contexte recherche </param>
        /// <returns> Le libellelAtauto correcpondant a la recherche</returns>
        BusinessResult<LibelleAutomatique> RechercherSuivantLibelle(Guid dossierId, string libelleRecherche, ContexteLibelleAuto contexteLibelleAuto);

        /// <summary>
        /// Reads the CLEANMVTSMASQUE setting once and caches it. It returns true only when Vn1
        /// equals 1, and a failed read is cached as false.
        /// </summary>
        BusinessResult<bool> SupprimerLigneAZeroPourModele();

        /// <summary>
        /// Récupère un compte
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="noCompte">Numero du compte</param>
        /// <param name="niveauContenuCompte">Le niveau de contenu du compte</param>
        /// <returns>Le compte identifié par le numéro fourni</returns>
        BusinessResult<Compte> DonnerCompteParNumero(Guid dossierId, Guid exerciceId, string noCompte, NiveauContenuCompte niveauContenuCompte);

        /// <summary>
        /// Récupère le compte étalons
        /// </summary>
        /// <param name="compte">Le compte du dossier courant</param>
        /// <param name="doitVerifierDroitCreation">Si c'est une écriture analytic on a pas de droit de modifier l'étalon</param>
        /// <param name="tailleNumeroCompteDossier">Taille du numéro de compte du dossier courant</param>
        /// <returns>Le compte étalon correspondant au compte fourni</returns>
        BusinessResult<CompteEtalon> DonnerCompteEtalon(Compte compte, bool doitVerifierDroitCreation,
                                                            int tailleNumeroCompteDossier);

        /// <summary>
        /// Charge la synthèse de la préférence collaborative de l'objet en valeur mémoire
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier courant</param>
        /// <returns>Préférence stockée en valeur mémoire</returns>
        BusinessResult<CO_PrefComptaCollaboratif> ChargerSynthesePreferenceCollaboratif(Guid dossierId);

        /// <summary>
        /// Méthode de récupération du mode de tenue comptable
        /// </summary>
        ///<param name="dossierId">identifiant du dossier</param>
        ///<returns>le mode de tenue comptable</returns>
        ModeTenueComptabilite? DonnerModeTenueComptabilite(Guid dossierId);

        /// <summary>
        /// Initialise le contexte de paramétrage (données paramétrées) des règles d'écriture
        /// </summary>
        /// <param name="ecritureRulesManagerParam">Paramètres du gestionnaire des règles d'écriture</param>
        /// <param name="ecriRules">Règles d'écriture</param>
        /// <returns>Le résultat fonctionnel</returns>
        BusinessResult InitialiserContexteParametrage(EcritureRulesManagerParam ecritureRulesManagerParam, EcritureRules ecriRules);
    }
}
