namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    using System;
    using System.Collections.Generic;

    using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
    using Lanlavik.Compta.ComptaGenerale.Migrations;
    using Lanlavik.Compta.ComptaGenerale.Periodes;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.CFGIP.Common;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.Data.Treatment;

    /// <summary>
    /// Fournisseur de donnees d'échange au runtime
    /// </summary>
    /// <remarks>
    /// Entierement mutualise, avec les methodes de donnees d'entetes d'echange et les methodes de donnees de definition d'echange
    /// </remarks>
    public interface IFournisseurDonneesEchanges
    {
        /// <summary>
        /// Etape 2 - Lire le compte a partir du numero de compte
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiant de l'exercice</param>
        /// <param name="noCompte">numero de compte</param>
        /// <param name="tailleCompteDossier">taille compte dossier pour complement</param>
        /// <param name="niveauContenuCompte">niveau de contenu du compte</param>
        /// <returns>le compte découvert</returns>
        BusinessResult<Compte> DonnerCompte(Guid dossierId, Guid exerciceId, string noCompte, int tailleCompteDossier, NiveauContenuCompte niveauContenuCompte = NiveauContenuCompte.Base);

        /// <summary>
        /// Etape 2 - Lire le compte a partir du numero de compte
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiant de l'exercice</param>
        /// <param name="noCompte">numero de compte</param>
        /// <param name="tailleCompteDossier">taille compte dossier pour complement</param>
        /// <param name="niveauContenuCompte">niveau de contenu du compte</param>
        /// <param name="typeCompte">le type du compte recherche. Null si on veut aucune demande de type en particulier</param>
        /// <returns>le compte découvert</returns>
        BusinessResult<Compte> DonnerCompte(Guid dossierId, Guid exerciceId, string noCompte, int tailleCompteDossier, NiveauContenuCompte niveauContenuCompte, TypeCompte? typeCompte);

        /// <summary>
        /// Lire un compte par identifiant technique
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant exercice</param>
        /// <param name="compteId">Id du compte</param>
        /// <param name="niveauContenuCompte">Contenu du compte</param>
        /// <returns>Le resultat de la methode</returns>
        BusinessResult<Compte> DonnerCompte(Guid dossierId, Guid exerciceId, Guid compteId, NiveauContenuCompte niveauContenuCompte);

        /// <summary>
        /// Indique si le compte centralisateur designe comme parametre a des comptes auxiliaires
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="compteCentralisateurId">l'identifiant du compte centralisateur</param>
        /// <returns>True : il a des auxiliaires</returns>
        BusinessResult<bool> CompteCentralisateurAComptesAuxiliaires(Guid dossierId, Guid compteCentralisateurId);

        /// <summary>
        /// Retourne la liste des comptes etalon disponibles pour un dossier
        /// </summary>
        /// <param name="dossierId">Identifiant technique du dossier</param>
        /// <param name="fournisseurParamGen">fournisseurParamGen</param>
        /// <returns>Un jeu de données avec la liste des comptes etalons</returns>
        BusinessResult<List<CompteEtalon>> DonnerListeCompteEtalon(Guid dossierId, IFournisseurDonneesParametresGeneraux fournisseurParamGen);

        /// <summary>
        /// Etape 2 - Lire le compte technique identifiant a partir du numero de compte
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="noCompte">numero de compte</param>
        /// <param name="tailleCompteDossier">taille compte dossier pour complement</param>
        /// <returns>le compte découvert</returns>
        BusinessResult<Guid?> DonnerCompteId(Guid dossierId, string noCompte, int tailleCompteDossier);

        /// <summary>
        /// Etape 2 - Lire le compte technique identifiant a partir du numero de compte
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="noCompte">numero de compte</param>
        /// <param name="tailleCompteDossier">taille compte dossier pour complement</param>
        /// <param name="typeCompte">le type du compte recherche. Null si on veut aucune demande de type en particulier</param>
        /// <returns>le compte découvert</returns>
        BusinessResult<Guid?> DonnerCompteId(Guid dossierId, string noCompte, int tailleCompteDossier, TypeCompte? typeCompte);

        /// <summary>
        /// Etape 1 - Lire l'exercice a partir de son Id
        /// </summary>
        /// <param name="dossierId">Id du dossier contenant la periode</param>
        /// <param name="exerciceId">Id de l'exo a lire</param>
        /// <returns>Exercice</returns>
        BusinessResult<Exercice> DonnerExerciceParId(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Etape 1 - donner le dernier exercice clos du dossier
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <returns>remonter l'exercice cloture ou null</returns>
        BusinessResult<Exercice> DonnerDernierExerciceClos(Guid dossierId);

        /// <summary>
        /// Etape 1 - Charger la synthese de la liste des Journaux d'un exercice donne (depuis la base courante)
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="dossierId">Identifiant technique du dossier</param>
        /// <param name="exerciceId">Identifiant technique de l'exercice</param>
        /// <returns>La liste des journaux de l'exercice</returns>
        BusinessResult<List<Journal>> ChargerListeJournal(int domaineId, Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Etape 1 - Donner le nom d'un journal a partir de son Id
        /// </summary>
        /// <param name="dossierId">Id du dossier contenant le journal</param>
        /// <param name="exerciceId">Id de l'exo contenant le journal</param>
        /// <param name="journalId">Id du journal a lire</param>
        /// <returns>Journal</returns>
        BusinessResult<Journal> DonnerJournalParId(Guid dossierId, Guid exerciceId, Guid journalId);

        /// <summary>
        /// Etape 1 - Lire les versions de récurrents et d'ecritures type du dossier (version de la structure, pas du format d'exchange)
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>La fourchette de 2 entiers, 0 minimum et MAX_INT maximum</returns>
        BusinessResult<VersionsDossier> DonnerVersionsDossier(Guid dossierId);

        /// <summary>
        /// Etape 1 - Donner l'identifiant d'un exercice pour une date debut, date fin
        /// </summary>
        /// <param name="dossierId">Identifiant technique du dossier</param>
        /// <param name="dateDebut">Date de debut de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>
        /// <returns>L'identifiant de l'exercice correspondant, Guid.Empty s'il n'est pas trouve</returns>
        BusinessResult<Guid> DonnerIdExercicePourDateDebutDateFin(Guid dossierId, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Etape 1 - Lire l'identifiant de l'exercice correspondant a la date en parametre
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="dateExo">Date choisie</param>        
        /// <returns>l'identifiant du prochain exercice trouve taille maximum 16</returns>
        BusinessResult<Guid?> DonnerExerciceIdDepuisDate(Guid dossierId, DateTime dateExo);

        /// <summary>
        /// Etape 1 - Lire l'identifiant de l'exercice engendre par la date d'operation
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="dateOperation">Date de l'operation</param>
        /// <returns>l'identifiant correspondant a la date, null s'il n'existe pas</returns>
        BusinessResult<Guid?> DonnerExerciceIdDepuisDateOperation(Guid dossierId, DateTime dateOperation);

        /// <summary>
        /// Etape 1 - Charger les caracteristiques non situation d'une periode, a partir d'un exercice, en historique depuis la base courante
        /// </summary>
        /// <remarks>
        /// Appelez cette methode doit toujours etre suivie d'un appel a AjouterTable sur le custom data 
        /// qui a ete passe en parametre, mais uniquement si le resultat est un succes, sinon le lien n'est
        /// pas effectue dans la couche physique
        /// </remarks>
        /// <param name="dossierId">Identifiant technique du dossier</param>
        /// <param name="exerciceId">Identifiant technique de l'exercice</param>
        /// <returns>Le jeu de données correspondant aux criteres, valorisé</returns>
        BusinessResult<Periode> ChargerPeriodeExerciceHorsSituation(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Etape 1 - Retourne la liste des exercices ouverts ordonnes du plus ancien au plus récent. 
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Un jeu de données avec la liste des exercices ouverts</returns>
        BusinessResult<List<Guid>> ChargerListeExercicesOuverts(Guid dossierId);

        /// <summary>
        /// Etape 1 - Donner l'exercice precedant par identifiant
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice courant</param>        
        /// <returns>Le jeu de données avec l'exercice precedant</returns>
        BusinessResult<Exercice> DonnerExercicePrecedent(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Etape 1 - Donner un exercice par rapport a une date
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="dateExo">Date entre date debut date fin exercice</param>        
        /// <returns>exercice trouve</returns>
        BusinessResult<Exercice> DonnerExerciceParDate(Guid dossierId, DateTime dateExo);

        /// <summary>
        /// Etape 1 - Charger un journal par son code abrege
        /// </summary>
        /// <param name="dossierId">Identifiant technique du dossier</param>
        /// <param name="exerciceId">Identifiant technique de l'exercice</param>
        /// <param name="code">Code abrege du journal</param>
        /// <returns>Journal charge</returns>
        BusinessResult<Journal> ChargerJournal(Guid dossierId, Guid exerciceId, string code);

        /// <summary>
        /// Etape 1 - Charger l'information de la derniere ecriture comptabilisee, a partir d'un journal et d'un numero de piece
        /// </summary>
        /// <remarks>
        /// Appelez cette methode doit toujours etre suivie d'un appel a AjouterTable sur le custom data 
        /// qui a ete passe en parametre, mais uniquement si le resultat est un succes, sinon le lien n'est
        /// pas effectue dans la couche physique
        /// </remarks>
        /// <param name="dossierId">Identifiant technique du dossier</param>
        /// <param name="exerciceId">Identifiant technique de l'exercice</param>
        /// <param name="journalId">Identifiant technique du journal</param>
        /// <returns>Le libelle de l'ecriture, sinon string.Empty</returns>
        BusinessResult<string> ChargerLibelleDerniereEcriJnlParNoPiece(Guid dossierId, Guid exerciceId, Guid journalId);

        /// <summary>
        /// Etape 1 - Donner un dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>        
        /// <returns>Dossier</returns>
        BusinessResult<Dossier> DonnerDossier(Guid dossierId);

        /// <summary>
        /// Etape 1 - Charger le libelle d'un dossier
        /// </summary>
        /// <remarks>
        /// Appelez cette methode doit toujours etre suivie d'un appel a AjouterTable sur le custom data 
        /// qui a ete passe en parametre, mais uniquement si le resultat est un succes, sinon le lien n'est
        /// pas effectue dans la couche physique
        /// </remarks>
        /// <param name="dossierId">Identifiant technique du dossier</param>
        /// <returns>Le libelle du dossier, sinon string.Empty</returns>
        BusinessResult<string> ChargerLibelleDossier(Guid dossierId);

        /// <summary>
        /// Etape 1 - Charger le parametrage plateforme d'intermediation d'un dossier
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>L'information de parametrage plateforme, null s'il n'a pas trouve</returns>
        BusinessResult<DossierParamPlateformeIntermediation> DonnerDossierParamPlateforme(int domaineId, Guid dossierId);

        /// <summary>
        /// Etape 1 - Charger une liste de categorie
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <returns>Liste de categorie</returns>
        BusinessResult<List<Categorie>> ChargerListeCategorie(int domaineId, Guid dossierId);

        /// <summary>
        /// Etape 1 - Charger une liste de rubrique
        /// </summary>
        /// <param name="domaineId">identifaint du domaine</param>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <returns>Liste de rubrique</returns>
        BusinessResult<List<Rubrique>> ChargerListeRubrique(int domaineId, Guid dossierId);

        /// <summary>
        /// Lire la liste des perimetres du dossier, lu en base
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>        
        /// <param name="dossierId">dossier id</param>
        /// <returns>Resultat de la methode</returns>        
        BusinessResult<Perimetre> DonnerPerimetreDossier(int domaineId, Guid dossierId);

        /// <summary>
        /// Donner le dossier client collaboratif associé à une entreprise
        /// </summary>
        /// <param name="entrepriseId">L'identifiant de l'entreprise</param>
        /// <returns>Le supposé unique dossier client collaboratif associé</returns>
        BusinessResult<DossierClientCollaboratif> DonnerDossierClientCollaboratif(Guid entrepriseId);

        /// <summary>
        /// Etape 1 - Lire l'URL de synchronisation des contacts Cynebex.cloud sur Cynebex.BIZ
        /// </summary>
        /// <returns>L'adresse renseine dans le parametre de configuration
        /// <remarks>
        /// Cette methode sera quasiment systématiquement excluee des fonctionnalités en version prestataire
        /// </remarks>        
        /// </returns>
        BusinessResult<string> LireUrlCynebexSynchro();

        /// <summary>
        /// Etape 1 - Charger les preferences valeurs sans les collections
        /// </summary>
        /// <param name="dossierId">dossier</param>       
        /// <returns>les preferences valeur</returns>
        BusinessResult<CO_PrefGenerale> ChargerSynthesePreferenceValeur(Guid dossierId);

       /// <summary>
       /// Etape 1 - Charger la liste des reglements lot selon les filtres
       /// </summary>
       /// <param name="filtres">filtre de recherche</param>       
       /// <returns>Liste des reglements tiers correspondant au filtre</returns>
        BusinessResult<List<ReglementTiersLot>> ChargerListeReglementTiersLot(FiltreReglementTiersLot filtres);
    }
}
