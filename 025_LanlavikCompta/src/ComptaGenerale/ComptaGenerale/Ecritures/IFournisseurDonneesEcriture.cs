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
    /// Fournisseur des données nécessaires aux règles des écritures (journaux, comptes, TVA, exercices, périodes, devises, analytique).
    /// </summary>
    public interface IFournisseurDonneesEcriture
    {
        /// <summary>
        /// Récupère un journal
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="journalId">Identifiant du journal</param>
        /// <returns>Le journal identifié par l'identifiant fourni</returns>
        BusinessResult<Journal> DonnerJournal(Guid dossierId, Guid exerciceId, Guid journalId);

        /// <summary>
        /// Méthode de récupération de la devise de base de l'entreprise
        /// </summary>
        /// <returns></returns>
        BusinessResult<string> DonnerDeviseBase();

        /// <summary>
        /// Récupère le paramétrage de l'écran de saisie
        /// </summary>
        /// <returns>ParamSaisieEcritures</returns>
        BusinessResult<ParamSaisieEcritures> DonnerParamEcriture();

        /// <summary>
        /// Charger la TVA id donnée
        /// </summary>
        /// <param name="dossierId">identifiant du dossier, utlisé pour les droits</param>
        /// <param name="tvaId">identifiant de la TVA à charger</param>
        /// <returns>la TVA correspondnate</returns>
        BusinessResult<TVA> DonnerTVA(Guid dossierId, Guid tvaId);

        /// <summary>
        /// récupère le nombre de décimal pour les montants
        /// </summary>
        /// <param name="deviseId">Identifiant technique de la devise</param>
        /// <returns>
        /// Le nombre de décimal par défaut à 2
        /// </returns>
        BusinessResult<short> DonnerNbDecimalMontant(string deviseId);

        /// <summary>
        /// Récupère un exercice d'un dossier.
        /// </summary>
        /// <param name="dossierId">l'identifiant technique du dossier</param>
        /// <param name="exerciceId">L'identifiant technique de l'exercice</param>
        BusinessResult<Exercice> DonnerExercice(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Récupère un exercice d'un dossier.
        /// </summary>
        /// <param name="dossierId">l'identifiant technique du dossier</param>
        /// <param name="dateExo">La date de l'exercice</param>
        BusinessResult<Exercice> DonnerExerciceParDate(Guid dossierId, DateTime dateExo);

        /// <summary>
        /// Récupère un exercice d'un dossier a une date donnée.
        /// </summary>
        /// <param name="filtre">filtre de requête permettant de spécifier si la récupération se fait en base collaborative ou non</param>
        /// <param name="dateExercice">date pour la quelle on souhaite récupèrer l'exercice</param>
        BusinessResult<Exercice> DonnerExerciceParDate(FiltreExercice filtre, DateTime dateExercice);

        /// <summary>
        /// Charge la liste des TVAs d'un dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier courant</param>
        /// <returns></returns>
        BusinessResult<List<TVA>> DonnerListeTVA(Guid dossierId);

        /// <summary>
        /// Charger la devise d'un dossier par son Id
        /// </summary>
        /// <param name="dossierId">Id du dossier courant</param>
        /// <param name="deviseId">Id de là Devise</param>
        /// <returns>La DeviseEntreprise</returns>
        BusinessResult<DeviseEntreprise> DonnerDeviseDossier(Guid dossierId, string deviseId);

        /// <summary>
        /// Récupère un période d'un exercice ouvert
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <returns>La première période hors situation de l'exercice</returns>
        BusinessResult<Periode> DonnerPeriodeExercice(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Récupère le compte étalons
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="numeroCompte">Le numero de compte</param>
        /// <param name="tailleNoCompteDossier">La longueur du numero de comtpe</param>
        /// <returns>Le compte identifié par le numéro fourni</returns>
        BusinessResult<CompteEtalon> ChargerCompteEtalon(Guid dossierId, string numeroCompte, int tailleNoCompteDossier);

        /// <summary>
        /// Charge un dossier étalon
        /// </summary>
        /// <param name="dossierEtalonId">Identifiant du dossier étalon</param>
        /// <param name="domaineEtalonId">Identifiant du domaine du dossier étalon</param>
        /// <returns>Le dossier étalon</returns>
        BusinessResult<DossierEtalon> ChargerDossierEtalon(Guid dossierEtalonId, int domaineEtalonId);

        /// <summary>
        /// Charge la liste des dossiers étalons
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>La liste des dossiers étalons</returns>
        BusinessResult<List<DossierEtalon>> ChargerListeDossierEtalon(Guid dossierId);

        /// <summary>
        /// Charge une activité par son id
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <param name="exerciceId">l'identifiant de l'exercice</param>
        /// <param name="axeId">l'identifiant de l'axe</param>
        /// <param name="activiteId">l'identifiant de l'activité</param>
        /// <returns>L'activvité</returns>
        BusinessResult<Activite> DonnerActiviteAnalytique(Guid dossierId, Guid exerciceId, Guid axeId, Guid activiteId);

        /// <summary>
        /// Charger une activité cible
        /// </summary>
        /// <param name="dossierId">dossier courant</param>
        /// <param name="exerciceId">exercice Courant</param>
        /// <param name="axeId">axe Courant</param>
        /// <param name="codeActivite">activité courante</param>
        /// <returns>l'activité</returns>
        BusinessResult<Activite> DonnerActiviteAnalytique(Guid dossierId, Guid exerciceId, Guid axeId, ICodeActivite codeActivite);

        /// <summary>
        /// Charge un axe par son id
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <param name="exerciceId">l'identifiant de l'exercice</param>
        /// <param name="axeId">l'identifiant de l'axe</param>
        /// <returns>L'axe</returns>
        BusinessResult<Axe> DonnerAxeAnalytique(Guid dossierId, Guid exerciceId, Guid axeId);

        /// <summary>
        /// Charge un axe par son code
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <param name="exerciceId">l'identifiant de l'exercice</param>
        /// <param name="code">le code de l'axe</param>
        /// <returns>L'axe</returns>
        BusinessResult<Axe> DonnerAxeAnalytique(Guid dossierId, Guid exerciceId, string code);

        /// <summary>
        /// Charge la liste des axes d'un exercice
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <param name="exerciceId">l'identifiant de l'exercice</param>
        /// <returns>La liste d'axes</returns>
        BusinessResult<List<Axe>> DonnerListeAxeAnalytique(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Recuperer un période
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <returns>Le periode identifié par l'identifiant fourni</returns>
        BusinessResult<Periode> DonnerPeriode(Guid dossierId, Guid exerciceId, Guid periodeId);

        /// <summary>
        /// Charge une quantité par son id
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <param name="exerciceId">l'identifiant de l'exercice</param>
        /// <param name="quantiteId">l'identifiant de la quantité</param>
        /// <returns>La quantité</returns>
        BusinessResult<Quantite> DonnerQuantiteAnalytique(Guid dossierId, Guid exerciceId, Guid quantiteId);

        /// <summary>
        /// Charge une quantité par son code
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <param name="exerciceId">l'identifiant de l'exercice</param>
        /// <param name="code">le code de la quantité</param>
        /// <returns>La quantité</returns>
        BusinessResult<Quantite> DonnerQuantiteAnalytique(Guid dossierId, Guid exerciceId, string code);

        /// <summary>
        /// Donne la période de situation ouverte pour le dossier et l'exercice du dossier courant
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <returns>La période de situation ouverte pour le dossier et l'exercice du dossier courant</returns>
        BusinessResult<Periode> DonnerPeriodeSituationOuverteCalcule(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Retourne si l'utilisateur courant est un externe(cabinet)
        /// en fonction de l'identifiant utilisateur mis en contexte et du mode de fonctionnement de l'application
        /// </summary>
        /// <returns>True si l'utilisateur est externe, false sinon</returns>
        BusinessResult<Boolean> EstUtilisateurCourantExterne();

        /// <summary>
        /// Charge la liste des comptes étalons
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <returns>La liste des comptes étalons</returns>
        BusinessResult<IEnumerable<CompteEtalon>> ChargerListeCompteEtalon(Guid dossierId);

        /// <summary>
        /// Charge le dernier numpero de piece du journal
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <param name="exerciceId">l'identifiant affecté à l'exercice</param>
        /// <param name="journalId">l'identifiant affecté au journal</param>
        /// <returns>L'avant dernier numpero de piece du journal si le dernier n'est pas un chiffre</returns>
        BusinessResult<string> DonnerDernierNoPieceJournal(Guid dossierId, Guid exerciceId, Guid journalId);

        /// <summary>
        /// Charge liste des périodes pour dossier donnée
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <returns>liste des périodes pour dossier donnée</returns>
        BusinessResult<List<Periode>> DonnerListePeriode(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Retourne la liste des périodes de situation calculées de l'exercice donné en paramètre
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier concerné</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <returns>La liste des périodes de situation calculées de l'exercice donné en entrée</returns>
        BusinessResult<List<Periode>> DonnerListePeriodeSituationCalculee(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Charge la taille du numéro de compte du dossier courant
        /// </summary>
        /// <param name="dossierId">Le dossier</param>
        /// <returns>Résultat complétant s'il y a lieu la taille du numéro de compte</returns>
        BusinessResult<int> DonnerTailleNoCompte(Guid dossierId);

        /// <summary>
        /// Recupere le type de taux pour le dossier courant
        /// </summary>
        /// <param name="dossierId">Id du dossier courant</param>
        /// <returns>le type de taux</returns>
        TypeTauxConversion DonnerTauxConversionDossier(Guid dossierId);

        /// <summary>
        /// Charge la dernière déclaration à zéro ou en cours
        /// </summary>
        /// <param name="dossierId">Id du dossier courant</param>
        /// <returns>la dernière déclaration à zéro ou en cours</returns>
        BusinessResult<DeclarationTVA> ChargerDeclTVACourante(Guid dossierId);

        /// <summary>
        /// charge le dictionnaire
        /// </summary>
        /// <param name="representationEcriture">la representation qui permet de charger les objets en cache</param>
        /// <returns>resultat</returns>
        BusinessResult<Dictionary<Guid, List<CptPerioVisa>>> ChargerDicoListeVisa(IRepresentationEcriture representationEcriture);

        /// <summary>
        /// Charger Journal par son code
        /// </summary>
        /// <param name="dossierId">dossier courant</param>
        /// <param name="exerciceId">exercice courant</param>
        /// <param name="codeJournal">code à rechercher</param>
        /// <returns>le journal associé </returns>
        BusinessResult<Journal> ChargerJournal(Guid dossierId, Guid exerciceId, string codeJournal);

        /// <summary>
        /// Charge une tva du dossier courant en fonction de son code
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="codeTVA">code Tva à charger</param>
        /// <returns>Résultat comportant la tva chargée</returns>
        BusinessResult<TVA> ChargerTVA(Guid dossierId, string codeTVA);

        /// <summary>
        /// Permet de créer les éléments liés à partir de leurs codes (compte, journal, TVA, activité et quantité)
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="listecodesComptes">Liste des codes des comptes à créer</param>
        /// <param name="listeCodesJournaux">Liste des codes des journaux à créer</param>
        /// <param name="listeCodesTVA">Liste des codes des TVAs à créer</param>
        /// <param name="listeCodesActivites">Liste des codes des activités à créer</param>
        /// <param name="listeCodesQuantites">Liste des codes des quantités à créer</param>
        /// <param name="tailleNoCompteDossier">Taille du numéro de compte du dossier</param>
        /// <returns>Le résultat contenant les identifiants des éléments créés</returns>
        BusinessResult<ResultatCreation> CreerElementsLiesParCode(Guid dossierId, Guid exerciceId, List<string> listecodesComptes, List<string> listeCodesJournaux, List<string> listeCodesTVA, List<CodeActivite> listeCodesActivites, List<string> listeCodesQuantites, int tailleNoCompteDossier);

        /// <summary>
        /// Cree la Tva exercice pour affectation depuis etalon (complement code + creation pour affectation dans l'exercice dossier courant)
        /// </summary>
        /// <param name="dossierId">ID du dossier courant</param>
        /// <param name="exerciceId">ID de l'exercice courant</param>
        /// <param name="codeTVA">Code de la Tva à charger</param>
        /// <param name="tailleNoCompte">Taille du numero de compte du dossier</param>
        /// <returns>BusinessResult<TVA></returns>
        BusinessResult<TVA> CreerTVAExoPourAffectationDepuisEtalon(Guid dossierId, Guid exerciceId, string codeTVA, int  tailleNoCompte);

        /// <summary>
        /// Charger une activité cible
        /// </summary>
        /// <param name="dossierId">dossier courant</param>
        /// <param name="exerciceId">exercice Courant</param>
        /// <param name="axeAnalytiqueId">Axe contenant l'activité</param>
        /// <param name="radicalCodeActivite">activité courante</param>
        /// <returns>l'activité</returns>
        BusinessResult<Activite> DonnerActiviteAnalytiqueParCode(Guid dossierId, Guid exerciceId, Guid axeAnalytiqueId, CodeActivite radicalCodeActivite);

        /// <summary>
        /// Charge le dernier numpero de piece de l'exercice
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <param name="exerciceId">l'identifiant affecté à l'exercice</param>
        /// <returns>Le dernier numero de piece inscrit dans l'exercice</returns>
        BusinessResult<string> DonnerDernierNoPieceExercice(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Donne la date de la pièce de la dernière écriture du journal donné.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <param name="exerciceId">Identifiant de l'exercice en cours.</param>
        /// <param name="journalId">Identifiant du journal en cours.</param>
        /// <returns>la date de la pièce de la dernière écriture du journal donné.</returns>
        BusinessResult<DateTime?> DonnerDtPieceDerniereEcriture(Guid dossierId, Guid exerciceId, Guid journalId);

        /// <summary>
        /// Charger la liste de devises d'une entreprise (associées  l'entreprise directement ou indirectement)
        /// </summary>
        /// <param name="entrepriseId">Id de l'entreprise</param>
        /// <returns>La liste des DeviseEntreprise</returns>
        BusinessResult<List<DeviseEntreprise>> DonnerListeDeviseDossier(Guid entrepriseId);

        /// <summary>
        /// Charge la liste des exercices pour un domaine et un dossier
        /// </summary>
        /// <param name="filtreExercice">Le filtre</param>
        /// <returns>La liste des exercices</returns>
        BusinessResult<List<Exercice>> DonnerListeExercice(FiltreExercice filtreExercice);

        /// <summary>
        /// Donne la liste des mouvements lettrés d'une écriture
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="ecritureId">Identifiant de l'écriture</param>
        BusinessResult<List<Guid>> DonnerListeMvtLettreEcri(Guid dossierId, Guid ecritureId);

        /// <summary>
        /// Donne la liste des mouvements pointés d'une écriture
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="ecritureId">Identifiant de l'écriture</param>
        BusinessResult<List<Guid>> DonnerListeMvtPointeEcri(Guid dossierId, Guid ecritureId);

        /// <summary>
        /// Retourne si le dossier est en mode Local(Mono / Réseau), Remote(Externe) ou Collaboratif
        /// </summary>
        /// <returns>Si le dossier est en mode Local(Mono / Réseau), Remote(Externe) ou Collaboratif</returns>
        ModeFonctionnementApplication DonnerModeFonctionnementApplication();

        /// <summary>
        /// Methode chargeant le taux de change courant
        /// </summary>
        /// <param name="deviseDepart">Identifiant de la devise de  depart</param>
        /// <param name="deviseArrivee">Identifiant de la devise d'arrivee</param>
        /// <param name="dateReference">Date à partir de laquelle on souhaite récupèrer le taux</param>
        /// <param name="typeTaux">Type de taux</param>
        /// <returns>Le taux a appliquer</returns>
        BusinessResult<TauxBancaireFiscal> DonnerTauxChangeApplicable(String deviseDepart, string deviseArrivee, DateTime dateReference, TypeTauxConversion typeTaux);

        /// <summary>
        /// Donne un affirmatice si l'écriture comtient au moins un mvt pointé ou que les actions VoirVentilesStocks / VoirVentileOrdreFab
        /// aurait étées activées
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier courant</param>
        /// <param name="ecritureId">Identifiant de l'écriture courante</param>
        /// <returns>Affirmatif ou négatif sur l'écriture</returns>
        BusinessResult<bool> EcritureContientMvtPointeOuVentileStock(Guid dossierId, Guid ecritureId);

        /// <summary>
        /// Vérifie si la gestion des tiers est active ou non sur le domaine en cours
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours</param>
        /// <returns>Résultat de la vérification de gestion des tiers</returns>
        BusinessResult<bool> EstGestionTiers(Guid dossierId);

        /// <summary>
        /// Détermine si le libellé éxiste dans les libellés automatiques
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="libelle">Le libellé que l'ont veux trouvé</param>
        /// <param name="contexteLibelleAuto">Le contexte </param>
        /// <returns>Vraie ou faux</returns>
        BusinessResult<Boolean> EstLibelleDansLibelleAuto(Guid dossierId, string libelle, ContexteLibelleAuto contexteLibelleAuto);

        /// <summary>
        /// Vérifie si un mouvement est lié à un rapprochement tva
        /// </summary>
        /// <param name="idMouvement">Identifiant du mouvement</param>
        /// <param name="idDossier">Identifiant du dossier</param>
        BusinessResult<DateTime?> EstMouvementLieARapprochementTva(Guid idMouvement, Guid idDossier);

        /// <summary>
        /// Vérifier si on a des programmes de travail pour la période donnée
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la Période</param>
        /// <returns>On a des programmes de travail pour la période ?</returns>
        BusinessResult<bool> VerifierExistenceProgTrvPerio(Guid dossierId, Guid periodeId);

        /// <summary>
        /// Vérifier si l'écriture est en révision
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la Période</param>
        /// <param name="ecritureId">Identifiant de l'écriture</param>
        /// <returns>L'écriture est-elle liée à une révision ?</returns>
        BusinessResult<bool> VerifierLienEcritureEnRevision(Guid dossierId, Guid periodeId, Guid ecritureId);

        /// <summary>
        /// Récupère un compte
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="compteId">Identifiant du compte </param>
        /// <param name="niveauContenuCompte">Le niveau de contenu du compte</param>
        /// <returns>Le compte identifié par l'identifiant fourni</returns>
        BusinessResult<Compte> DonnerCompte(Guid dossierId, Guid exerciceId, Guid compteId, NiveauContenuCompte niveauContenuCompte);

        /// <summary>
        /// Charge le compte à partir d'un numero de compte
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="numeroCompte">Le numéro de compte</param>
        /// <param name="niveauContenuCompte">Le contenu du compte</param>
        /// <returns>Le compte</returns>
        BusinessResult<Compte> ChargerCompte(Guid dossierId, Guid exerciceId, string numeroCompte, NiveauContenuCompte niveauContenuCompte);

        /// <summary>
        /// Récupère un compte par numéro
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercie</param>
        /// <param name="numeroCompte">Le numéro de compte</param>
        /// <param name="niveau">Le niveau de contenu du compte</param>
        /// <param name="tailleNoCompte">La taille du numéro de compte</param>
        /// <returns>Le Compte</returns>
        BusinessResult<Compte> ChargerCreerCompteParNumero(Guid dossierId, Guid exerciceId, string numeroCompte, NiveauContenuCompte niveau, short tailleNoCompte);

        /// <summary>
        /// Récupère une écritures d'un exercice d'un dossier.
        /// </summary>
        /// <param name="dossierId">l'identifiant technique du dossier</param>
        /// <param name="ecritureId">L'identifiant technique de l'écriture</param>
        /// <param name="niveauContenuEcriture">Le niveau de l'écriture</param>
        /// <param name="niveauContenuMouvement">Le niveau de l'écriture pour les mouvements</param>
        BusinessResult<Ecriture> DonnerEcriture(Guid dossierId, Guid ecritureId, NiveauContenuEcriture niveauContenuEcriture, NiveauContenuMouvement niveauContenuMouvement);

        /// <summary>
        /// Récupère un Intervalle en fonction de son code
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="code">le code de l'intervalle</param>
        /// <returns>Un intervalle</returns>
        BusinessResult<IntervalleCompte> DonnerIntervalle(Guid dossierId, Int16 code);

        /// <summary>
        /// Charge les informations d'un dossier entreprise
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Dossier trouve</returns>
        BusinessResult<DossierEntreprise> DonnerDossierEntreprise(Guid dossierId);
    }
}
