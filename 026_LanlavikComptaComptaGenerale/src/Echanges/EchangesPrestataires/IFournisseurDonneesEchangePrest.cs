using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;
using Activite = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Activite;
using Devise = Lanlavik.CFGIP.General.Production.Devises.Devise;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Interface relative au fournisseur de donnees de la couche Echanges Prestataires.
    /// </summary>
    public interface IFournisseurDonneesEchangePrest : IFournisseurDonneesEchanges
    {
        #region comptagenerale.tvas.parametrages
        /// <summary>
        /// Returns the VAT-settings data source, not a result, so callers get no BusinessResult to
        /// check. VAT lookups that need a result wrapper go through DonnerTVA below.
        /// </summary>
        IFournisseurDonneesParametrageTVA FournisseurDonneesParametrageTVA();
        #endregion

        #region comptagenerale.administrations.etalons
        /// <summary>
        /// Lire la liste des LienDossierEtalon dans CO_TABLEETALON
        /// </summary>
        /// <param name="dossierId">ID du dossier cible</param>
        /// <returns>BusinessResult avec la liste des dossiers etalons affectes au dossier</returns>
        BusinessResult<List<LienDossierEtalon>> DonnerListeLienDossierEtalon(Guid dossierId);
        #endregion

        #region comptagenerale.comptagenerale.parametresgeneraux.libellesautomatiques
        /// <summary>
        /// Lire la liste des LibelleAutomatique dans CO_LIBAUTO, qui ne sont pas de type systeme
        /// </summary>
        /// <param name="dossierId">ID du dossier cible</param>
        /// <returns>BusinessResult avec la liste des LibelleAutomatique</returns>
        BusinessResult<List<LibelleAutomatique>> DonnerListeLibelleAutomatique(Guid dossierId);
        #endregion

        #region comptagenerale.comptagenerale.parametresgeneraux.libellesautomatiques.rubriques
        /// <summary>
        /// Lire une Rubrique via son ID fonctionnel dans CO_RUBR 
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="idFonctionnel">ID fonctionnel de la rubrique</param>
        /// <returns>BusinessResult avec la rubrique</returns>
        BusinessResult<Rubrique> ChargerRubriqueParIdFonctionnel(Guid dossierId, Guid idFonctionnel);
        #endregion

        #region comptagenerale.comptagenerale.parametresgeneraux.libellesautomatiques.categories
        /// <summary>
        /// Lire une Categorie via son Guid dans CO_CATEG
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="idFonctionnel">Id fonctionnel de la categorie</param>
        BusinessResult<Categorie> ChargerCategorieParIdFonctionnel(Guid dossierId, Guid idFonctionnel);
        #endregion

        #region comptagenerale.periodes.exercices
        /// <summary>
        /// Retourne l'exercice correspondant aux dates en parametres
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="dateDebut">Date de debut de l'exercice</param>
        /// <param name="dateFin">Date de fin de l'exercice</param>        
        BusinessResult<Exercice> DonnerExercice(Guid dossierId, DateTime dateDebut, DateTime dateFin);



        /// <summary>
        /// Finds the exercise from a single date rather than a start and end pair. Use
        /// DonnerExercice when both bounds are known.
        /// </summary>
        BusinessResult<Exercice> DonnerExerciceDepuisDate(Guid dossierId, DateTime dt);
        #endregion

        #region comptagenerale.periodes
        /// <summary>
        /// Recuperer la periode de comptagenerale.periode via son GUID
        /// </summary>        
        BusinessResult<Periode> DonnerPeriode(Guid dossierId, Guid idFonctionnel);
        #endregion

        #region comptagenerale.comptagenerale.revisions
        /// <summary>
        /// Verifie si des CptPerioVisa sont visees
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="periodeId">Id de la periode</param>
        BusinessResult<bool> ExisteVisaIsareviseDepuisId(Guid dossierId, Guid periodeId);
        #endregion

        #region comptagenerale.comptabilité.consultations
        /// <summary>
        /// Retourne le CompteCommentairePeriode corespondant a l'idFonctionnel en parametre
        /// </summary>
        /// <param name="idFonctionnel">IdFonctionnel de CO_COMPTEPERIODE</param>
        BusinessResult<CompteCommentairePeriode> DonnerCompteCommentairePeriode(Guid dossierId, Guid idFonctionnel);

        /// <summary>
        /// Charge la liste CompteCommentairePeriode correspondant au dossierId, périodeId et compteId
        /// </summary>
        BusinessResult<List<CompteCommentairePeriode>> ChargerListeCompleteCompteCommentairePeriode(Guid dossierId, Guid periodeId, Guid compteId);
        #endregion

        #region comptagenerale.revisions
        /// <summary>
        /// Retourne le Compte Périodique Visa
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="compteId">Id fonctionnel du compte</param>
        /// <param name="periodeId">Id de la periode</param>
        /// <param name="typeVisa">Type de visa</param>
        BusinessResult<CptPerioVisa> ChargerCptPerioVisa(Guid dossierId, Guid compteId, Guid periodeId, TypeVisa typeVisa);
        #endregion

        #region comptagenerale.periodes
        /// <summary>
        /// Overload of DonnerPeriode whose exercise id is nullable, unlike the two-argument form
        /// above that takes only the period id. Callers may pass null when the exercise is not
        /// known.
        /// </summary>
        BusinessResult<Periode> DonnerPeriode(Guid dossierId, Guid? exerciceId, Guid idFonctionnel);

        /// <summary>
        /// Takes only an exercise id and no period id, so it returns a single Periode for that
        /// exercise rather than a list.
        /// </summary>
        BusinessResult<Periode> DonnerPeriodeExercice(Guid dossierId, Guid exerciceId);
        #endregion

        #region comptagenerale.comptabilité.parametresgeneraux.journaux
        /// <summary>
        /// Recuperer le journal a partir de l'exercice, du dossier et de l'idfonctionnel (cf. methode override)
        /// </summary>        
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="idFonctionnel">Id fonctionnel du journal (code)</param>
        BusinessResult<Journal> DonnerJournalParCode(Guid dossierId, Guid exerciceId, string idFonctionnel);

        /// <summary>
        /// The result is a nullable Guid, so a journal code with no match can come back as null
        /// rather than as an error. This method takes no exercise id, unlike DonnerJournalParCode.
        /// </summary>
        BusinessResult<Guid?> ChargerJournalIdParCode(Guid dossierId, string codeJournal);
        #endregion

        #region comptagenerale.comptabilité.tvas.parametrages
        /// <summary>
        /// Renvoie la tva depuis le code du tva
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="codeTVA">Code tva</param>
        BusinessResult<TVA> DonnerTVA(Guid dossierId, string codeTVA);

        /// <summary>
        /// Recuperer la tva depuis le code du tva
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="codeTVA">Code de la tva</param>
        BusinessResult<TVA> DonnerTVA(Guid dossierId, Guid exerciceId, string codeTVA);

        /// <summary>
        /// Charger la liste des types d'operation TVA.
        /// </summary>
        /// <returns>un BusinessResult de TypeOperationTVA</returns>
        BusinessResult<List<TypeOperationTVA>> DonnerListeTypeOperationsTVA();

        /// <summary>
        /// Charger la liste des types de taux de TVA.
        /// </summary>
        /// <returns>un BusinessResult de TypeTauxTVA</returns>
        BusinessResult<List<TypeTauxTVA>> DonnerListeTypeTauxTVA();

        /// <summary>
        /// Charger la liste des natures d'operation de TVA.
        /// </summary>
        /// <returns>un BusinessResult de NatureOperationTVA</returns>
        BusinessResult<List<NatureOperationTVA>> DonnerListeNatureOperationTVA();

        /// <summary>
        /// Charger la liste des territoires de TVA.
        /// </summary>
        /// <returns>un BusinessResult de TerritoireTVA</returns>
        BusinessResult<List<TerritoireTVA>> DonnerListeTerritoireTVA();

        /// <summary>
        /// Verifier l'existence de mouvement avec un code tva exo precis
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="tvaExo">Code TVA exo</param>
        BusinessResult<bool> ExisteMouvementPourCodeTVAExo(Guid dossierId, TVAExo tvaExo);
        #endregion

        #region comptagenerale.comptabilité.tvas.preferences
        /// <summary>
        /// Recuperer la preference de TVA Manager
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        BusinessResult<CO_PrefTVA> DonnerPreferenceTVA(Guid dossierId);
        #endregion

        #region ComptaGenerale.Revisions
        /// <summary>
        /// Retourne le Compte Périodique Visa
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="compteId">Id fonctionnel du compte</param>
        /// <param name="periodeId">Id de la periode</param>
        /// <param name="typeVisa">Type de visa</param>
        BusinessResult<CptPerioVisa> DonnerCptPerioVisa(Guid dossierId, Guid compteId, Guid periodeId, TypeVisa typeVisa);
        #endregion

        #region ComptaGenerale.Ecriture
        /// <summary>
        /// Renvoie une écrirture à partir de son id fonctionnel
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="periodeId">Id de la période</param>
        /// <param name="siteCreation">Site de création du mouvement</param>
        /// <param name="collaCreation">Collaborateur créateur du Mouvement</param>
        /// <param name="noOrdre">Numéro d'ordre</param>
        /// <param name="dateCreation">Date de création</param>  
        /// <param name="provenance">Provenace de l'écriture</param>
        /// <returns>ecriture correspondante</returns>
        BusinessResult<Ecriture> ChargerEcritureParIdFonctionnel(Guid dossierId, Guid? exerciceId, Guid? periodeId, string siteCreation, string collaCreation, int noOrdre, DateTime? dateCreation, ProvenanceEcriture provenance);
        #endregion

        #region ComptaGenerale.Ecritures
        /// <summary>
        /// Charger une écriture d'extourne en base à partir de son Idfonctionnel
        /// </summary>
        BusinessResult<EcritureExtourne> ChargerEcritureExtourne(Guid dossierId, Guid ecriExtourneId);
        #endregion

        /// <summary>
        /// Adds a whole batch of reversal entries in one call and returns a plain BusinessResult.
        /// Callers must check it for errors, since no entity is handed back.
        /// </summary>
        BusinessResult AjouterListeEcriExtourne(List<EcritureExtourne> listeEcriExtourne);

        #region ComptaGenerale.Ecriture
        /// <summary>
        /// Charger le compte bancaire en base à partir de son Idfonctionnel
        /// </summary>
        BusinessResult<CompteBancaire> DonnerCompteBancaireParIdFonctionnel(Guid tiersId, string iban, string codeBanque, string codeGuichet, string numeroCompte);
        #endregion

        #region ComptaGenerale.Ecritures
        /// <summary>
        /// Charger les comptes bancaires en base à partir du tiers en paramètre
        /// </summary>
        /// <param name="tiersId">id du tiers du crédit</param>
        /// <returns>Ineterface technique de economie.compteBancaire, IBAN, codeBanque, codeGuichet, numeroCompte</returns>
        BusinessResult<List<CompteBancaire>> DonnerListeCompteBancaire(Guid tiersId);
        #endregion

        /// <summary>
        /// Récupère l'information existe sur la table des ecritures supprimées
        /// </summary>
        BusinessResult<bool> EstEcritureSupprimeeExistante(Guid dossierId, Guid? periodeId, string siteCreation, string collaCreation, int noOrdre, DateTime dateCreation, ProvenanceEcriture provenance);

        #region ComptaGenerale.Écritures
        /// <summary>
        /// Mettre à jour l'écriture origine des première mouvements en base à 
        /// </summary>
        BusinessResult MAjMvtOrigine(Guid dossierId, Guid mouvementId, Guid mouvementOrigineId);
        #endregion

        #region comptagenerale.comptabilité.écritures
        /// <summary>
        /// Tells whether the journal has movements within the given exercise. The check is scoped
        /// per exercise, so the same journal may give different answers in other exercises.
        /// </summary>
        BusinessResult<bool> EstJournalMouvemente(Guid dossierId, Guid exerciceId, Guid journalId);
        #endregion

        #region comptagenerale.comptabilité.écritures
        /// <summary>
        /// Charger une écritures depuis son Id technique
        /// </summary>
        BusinessResult<Ecriture> ChargerEcriture(Guid dossierId, Guid ecritureId, NiveauContenuEcriture niveauContenuEcriture, NiveauContenuMouvement niveauContenuMouvement);
        #endregion

        #region comptagenerale.comptabilité.écritures
        /// <summary>
        /// Charger la liste des mouvements depuis leurs Ids techniques
        /// </summary>
        BusinessResult<List<Mouvement>> ChargerListeMouvement(List<Guid> listeMouvementId, Guid dossierId, NiveauContenuMouvement niveauContenuMouvement);
        #endregion

        #region comptagenerale.comptabilité.écritures
        /// <summary>
        /// Charger des mouvements depuis leurs Ids techniques
        /// </summary>
        BusinessResult<Mouvement> ChargerMouvement(Guid mouvementId, Guid dossierId, NiveauContenuMouvement niveauContenuMouvement);
        #endregion

        #region comptagenerale.comptabilité.analytiques
        /// <summary>
        /// Charge la liste des axes du dossierId en parametre (CO_ANAAXE)
        /// </summary>
        BusinessResult<List<Axe>> DonnerListeAxe(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Looks up one axis by its code. As the name states, it goes through a cache, so the
        /// result can lag behind changes made outside this data source until the caches are
        /// invalidated.
        /// </summary>
        BusinessResult<Axe> DonnerAxeAvecCache(Guid dossierId, Guid exerciceId, string codeAxe);
        #endregion

        #region comptagenerale.comptabilité.analytiques.parametrages
        /// <summary>
        /// Charger la listeComplete des quantites pour le dossier.
        /// </summary>
        BusinessResult<List<Quantite>> DonnerListeQuantite(Guid dossierId, Guid exerciceId, bool avecDeepCopy);
        #endregion

        #region comptagenerale.comptabilité.analytiques.parametrages
        /// <summary>
        /// Charger l'activité analytique correspondante.
        /// </summary>
        BusinessResult<Activite> DonnerActiviteAnalytique(Guid dossierId, Guid exerciceId, Guid axeId, CodeActivite codeActivite);
        #endregion

        #region comptagenerale.comptabilité.analytiques.parametrages
        /// <summary>
        /// Creation d'une activite dans la base à partir de son Etalon, via une methode specifique avec le contexte de la base Silverlight.
        /// </summary>
        /// <param name="dossierCibleId">Id fonctionnel du dossier: obligatoire</param>
        /// <param name="exerciceCibleId">Id fonctionnel de l'exercice: obligatoire</param>
        /// <param name="axeId">Id fonctionnel de l'axe (fonction du code d'axe specifie): obligatoire</param>
        /// <param name="codeActivite">Code de l'activite a creer: obligatoire</param>
        /// <returns>
        /// Un BusinessResult contenant l'Activite en question avec son ID fonctionnel de l'entite Analytique.Activite: obligatoire
        /// </returns>
        BusinessResult<Activite> CreerActiviteDepuisEtalonParCode(Guid dossierCibleId, Guid exerciceCibleId, Guid axeId, CodeActivite codeActivite);
        #endregion

        #region comptagenerale.comptabilité.périodes
        /// <summary>
        /// Returns the situation periods of one exercise. Its signature matches
        /// DonnerListeSituation, declared further down.
        /// </summary>
        BusinessResult<List<Periode>> DonnerListePeriodeSituation(Guid dossierId, Guid exerciceId);
        #endregion

        #region comptagenerale.comptabilité.écritures
        /// <summary>
        /// Retourne le numero de piece le plus grand de l'exercice (API Client)
        /// </summary>
        BusinessResult<int?> DonnerDernierNoTransfertExo(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Incrementer le dernier Numero de mouvement pour chaque exercice
        /// </summary>
        BusinessResult IncrementerDernierNoTransfert(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Retourne le no d'ordre des ecriture le plus grand du dossier
        /// </summary>
        BusinessResult<int?> DonnerDernierNoTransfertEcriture(Guid dossierId, Guid exerciceId);
        #endregion

        #region comptagenerale.comptabilité.écritures
        /// <summary>
        /// Controle de l'ecriture suivant les données de SAGE,
        /// au cas ou il y a des controles a faire.
        /// On sauvegarde l'ecriture syste SAGE si les controles sont bons.
        /// </summary>
        BusinessResult ControlerEtMAJEcriture(Ecriture ecriture, string codeColla, short tailleNoCompte, bool estEcritureEnModification, List<Mouvement> listeMouvementAjoutes, List<Mouvement> listeMouvementModifies, bool estContextWWZ);
        #endregion

        #region comptagenerale.comptabilité.écritures
        /// <summary>
        /// Keyed by EntityKey rather than by Guid, unlike ChargerDictionnaireEcriture. Callers that
        /// match entries by their functional key should use this form.
        /// </summary>
        BusinessResult<Dictionary<EntityKey, Ecriture>> ChargerListeEcriturePourEchangePrest(Guid dossierId, List<Guid> listeEcritureId);
        #endregion

        #region comptagenerale.comptabilité.écritures
        /// <summary>
        /// Charger la liste des ecritures depuis leurs Ids techniques
        /// </summary>
        BusinessResult<Dictionary<Guid, Ecriture>> ChargerDictionnaireEcriture(Guid dossierId, List<Guid> listeEcritureId, NiveauContenuEcritureParIdFonctionnel niveauContenu);
        #endregion

        #region comptagenerale.comptabilité.écritures
        /// <summary>
        /// Charger le dictionnaire contenant en cle les valeurs de no ordre, et en valeur un dictionnaire cle IdFonctionnel et valeur Mouvement
        /// </summary>
        BusinessResult<Dictionary<int, List<Ecriture>>> ChargerDicoNoOrdreEcriture(Guid dossierId, Guid exercice1Id, Guid? exercice2Id, HashSet<int> setNoOrdre);
        #endregion

        #region comptagenerale.comptabilité.écritures
        /// <summary>
        /// Charger le dictionnaire contenant en cle les valeurs de no ordre, et en valeur un dictionnaire cle IdFonctionnel et valeur Mouvement avec cache
        /// </summary>
        BusinessResult<Dictionary<int, Dictionary<Guid, Ecriture>>> ChargerDicoNoOrdreEcritureAvecCache(Guid dossierId, Guid exercice1Id, Guid? exercice2Id, HashSet<int> setNoOrdre);

        /// <summary>
        /// Same shape as ChargerDicoNoOrdreEcritureAvecCache, with the search narrowed, as the name
        /// says, to active exercises. The second exercise id is optional and may be null.
        /// </summary>
        BusinessResult<Dictionary<int, Dictionary<Guid, Ecriture>>> ChargerDicoNoOrdreEcritureExosActifsAvecCache(Guid dossierId, Guid exercice1Id, Guid? exercice2Id, HashSet<int> setNoOrdre);
        #endregion

        #region comptagenerale.comptabilité.écritures
        /// <summary>
        /// Charger le dictionnaire contenant en cle EntityKey et en valeur le guid de l'écriture
        /// </summary>
        BusinessResult<Dictionary<EntityKey, Guid>> ChargerDicoIdFonctionnelEcriture(Guid dossierId, Guid exercice1Id, Guid? exercice2Id);
        #endregion

        #region comptagenerale.comptabilité.écritures
        /// <summary>
        /// Adds an optional origin filter to the three-argument overload. Passing null for
        /// provenanceEcriture gives a call with the same arguments as that overload.
        /// </summary>
        BusinessResult<Dictionary<EntityKey, Guid>> ChargerDicoIdFonctionnelEcriture(Guid dossierId, Guid exercice1Id, Guid? exercice2Id, ProvenanceEcriture? provenanceEcriture);
        #endregion

        #region comptagenerale.comptabilité.écritures
        /// <summary>
        /// Charger le dictionnaire contenant en cle EntityKey et en valeur le guid de l'écriture avec cache
        /// </summary>
        BusinessResult<Dictionary<EntityKey, Guid>> ChargerDicoIdFonctionnelEcritureAvecCache(Guid dossierId, Guid exercice1Id, Guid? exercice2Id);
        #endregion

        #region comptagenerale.comptabilité.rapprochements.lettrages
        /// <summary>
        /// Charger la liste des mouvement id lettrés
        /// </summary>
        BusinessResult<List<Guid>> ChargerListeMvtLettreId(Guid dossierId, List<Guid> listeMvtId);
        #endregion

        #region comptagenerale.comptabilité.analytiques.parametrages
        /// <summary>
        /// Recuperation d'une quantité depuis son Code
        /// </summary>        
        BusinessResult<Quantite> DonnerQuantiteAnalytique(Guid dossierId, Guid exerciceId, string code, bool avecDeepCopy);
        #endregion

        #region comptagenerale.comptabilité.analytiques.parametrages
        /// <summary>
        /// Recuperation d'une quantité depuis son Code
        /// </summary>
        /// <returns>l'id de la quantite</returns>        
        BusinessResult<Guid> DonnerQuantiteAnalytiqueId(Guid dossierId, Guid exerciceId, string code);
        #endregion

        #region comptagenerale.comptabilité.analytiques.parametrages
        /// <summary>
        /// Charger liste des ActiviteReference à partir du dosser en parametre - sort les activites de reference de 
        /// tous les axes.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Un BusinessResult contenant la liste des ActiviteReference</returns>
        BusinessResult<List<ActiviteReference>> ChargerListeActiviteReference(Guid dossierId);
        #endregion

        #region comptagenerale.comptabilité.écritures.tiers
        /// <summary>
        /// Recuperation d'une ecriture modele depuis son Code
        /// </summary>        
        BusinessResult<Guid> DonnerIdEcritureModeleDescription(Guid dossierId, string code);
        #endregion

        #region comptagenerale.comptabilité.écritures.tiers
        /// <summary>
        /// Chargement du dico Code Ecriture Modele ID
        /// </summary>        
        BusinessResult<Dictionary<string, Guid>> ChargerDictionnaireEcritureModeleDescriptionIdCode(Guid dossierId);
        #endregion

        #region comptagenerale.comptabilité.comptesgeneraux
        /// <summary>
        /// Est ce que le compte auxiliaire appartient a l'intervalle passe en parametre
        /// </summary>
        /// <param name="dossierId">DossierId en cours</param>
        /// <param name="noCompte">No compte a verifier</param>
        /// <param name="codeIntervalle">Le code de l'intervalle</param>
        BusinessResult<bool> EstCompteDansIntervalle(Guid dossierId, string noCompte, short codeIntervalle);
        #endregion

        #region comptagenerale.comptabilité.comptesgeneraux
        /// <summary>
        /// Est ce que le compte est un auxiliaire.
        /// </summary>
        /// <param name="dossierId">DossierId en cours</param>
        /// <param name="numeroCompte">No compte a verifier</param>
        BusinessResult<bool> EstCompteAuxiliaire(Guid dossierId, string numeroCompte);
        #endregion

        #region comptagenerale.comptabilité.exercices
        /// <summary>
        /// Lister les exercices du dossier en parametre
        /// </summary>
        BusinessResult<List<Exercice>> DonnerListeExerciceOuvert(Guid dossierId);
        #endregion

        #region comptagenerale.comptabilité.exercices
        /// <summary>
        /// Returns the situation periods of one exercise. Its signature is identical to
        /// DonnerListePeriodeSituation.
        /// </summary>
        BusinessResult<List<Periode>> DonnerListeSituation(Guid dossierId, Guid exerciceId);
        #endregion

        #region comptagenerale.comptabilité.analytiques.parametrages
        /// <summary>
        /// Retourner la liste des activités coresspondantes à l'axe et à l'exercice spécifiés.
        /// </summary>
        /// <param name="dossierId">Id fonctionnel du Dossier</param>
        /// <param name="exerciceId">Id fonctionnel de l'exercice</param>
        /// <param name="axeId">Id fonctionnel de l'axe</param>
        BusinessResult<List<Activite>> DonnerListeActivites(Guid dossierId, Guid exerciceId, Guid axeId);
        #endregion

        #region comptagenerale.comptabilité.analytiques.comptes
        /// <summary>
        /// Retourner la liste des répartitions d'activité pour un certain exercice
        /// </summary>
        /// <param name="dossierId">L'identifiant fonctionnel du dossier sélectionné</param>
        /// <param name="exerciceId">L'identifiant fonctionnel de l'exercice concerné</param>
        /// <returns>Liste des répartitions d'activité dans l'exercice spécifié</returns>
        BusinessResult<List<RepartitionActivite>> DonnerListeRepartitionActivite(Guid dossierId, Guid exerciceId);
        #endregion

        #region comptagenerale.comptabilité.ecritures
        /// <summary>
        /// The counterpart of ChargerListeMvtLettreId for reconciled (pointed) movements. It takes
        /// a list of movement ids and returns a list of ids, presumably the subset that has been
        /// reconciled.
        /// </summary>
        BusinessResult<List<Guid>> ChargerListeMvtPointeId(Guid dossierId, List<Guid> listeMvtId);
        #endregion

        #region comptagenerale.comptabilité.ecritures
        /// <summary>
        /// Récupérer une liste d'écritures en fonction de leur identifiants fonctionnels
        /// </summary>
        /// <param name="dossierId">Id du dossier en cours </param>
        /// <param name="listeIdFonctionnel">Id fonctionnel contenant exerice id, periode id, site creation, ...</param>
        BusinessResult<List<Ecriture>> ChargerListeEcritureParIdFonctionnel(Guid dossierId, List<IdFonctionnelEcriture> listeIdFonctionnel, NiveauContenuEcritureParIdFonctionnel niveauContenu);
        #endregion

        #region comptagenerale.comptabilité.rapprochements.pointages
        /// <summary>
        /// Retourne la liste de rapprochement liés aux mouvements pointés de la liste de mouvements en paramètre.
        /// </summary>
        BusinessResult<List<Rapprochement>> ChargerListeRapprochementLieMvtPointe(Guid dossierId, List<Guid> listeMvtIdPointe);
        #endregion

        #region comptagenerale.comptabilité.rapprochements.lettrages
        /// <summary>
        /// Retourne un dictionnaire contenant l'id technique du mouvement lettré en clé, et le code lettrage en valeur correspondante
        /// </summary>
        BusinessResult<Dictionary<Guid, string>> ChargerDicoLettrageLieMvtLettre(Guid dossierId, List<Guid> listeMvtIdLettre);
        #endregion

        #region comptagenerale.comptabilité.rapprochements.lettrages
        /// <summary>
        /// Charger la liste des lettrages liés aux mouvements
        /// </summary>
        BusinessResult<List<LettrageManuel>> ChargerListeLettrage(Guid dossierId, DateTime dateDebutFiltre, DateTime dateFinFiltre);
        #endregion

        #region IFournisseurDonneesEchangePrest
        /// <summary>
        /// Updates journal closing dates in one batch. Each item in the list carries its own
        /// journal and date.
        /// </summary>
        BusinessResult MAJDateClotureJournal(Guid dossierId, List<JournalDateClotureEchangesPrest> liste);
        #endregion

        #region comptagenerale.comptabilité.revisions.preferences
        /// <summary>
        /// Unlike most members here, this one takes an idConcept Guid instead of a dossier id.
        /// </summary>
        BusinessResult<CO_PrefRevision> DonnerPreferenceBellatroRevise(Guid idConcept);
        #endregion

        #region comptagenerale.comptabilité.reglements
        /// <summary>
        /// The estVersionPrestataire flag selects the service-provider variant of the list of
        /// payment methods.
        /// </summary>
        BusinessResult<List<ModeReglementCO>> DonnerListeModeReglement(Guid dossierId, bool estVersionPrestataire);
        #endregion

        #region comptagenerale.comptabilité.comptesgeneraux
        /// <summary>
        /// Retaille le code compte selon le numéro de compte reçu et le domaine du dossier reçu.
        /// le retaillage s'effectue via deux scénarios pour maintenir la compatibilité avec les anciens usages Web:
        /// 1) Ancien Scénario de retaillage : le numero du compte est retaillé matériellement en ajoutant le caractère de remplissage (Exemple: 401 -> 401' , avec tailleCompte = 3)
        /// 2) Nouveau Scénario: il s'agit de retailler matériellement le compte en ajoutant le caractère des zéros (Exemple: 3441 -> 3441000 , avec tailleCompte = 7)
        /// </summary>
        BusinessResult<string> RetaillerNumeroCompteSiNecessaire(string numeroCompte , Guid dossierId , int tailleCompteDossier);
        #endregion

        #region IFournisseurDonneesEchangePrest
        /// <summary>
        /// Creates a missing account from a reference file. The master reference dossier and domain
        /// are optional (nullable), and so is the account type. The dossier's account-number length
        /// is required so that the new number fits the dossier format.
        /// </summary>
        BusinessResult<Compte> CreerCompteDepuisEtalon(Guid dossierCibleId, Guid exerciceCibleId, string codeCompte, Guid? dossierEtalonMaitreId, int? domaineEtalonMaitreId, int tailleNumeroCompteDossier, TypeCompte? typeCompte = null);
        #endregion

        #region IFournisseurDonneesEchangePrest
        /// <summary>
        /// Same contract as CreerCompteDepuisEtalon, applied to journals. Here there is no
        /// account-type argument.
        /// </summary>
        BusinessResult<Journal> CreerJournalDepuisEtalon(Guid dossierCibleId, Guid exerciceCibleId, string codeJournal, Guid? dossierEtalonMaitreId, int? domaineEtalonMaitreId, int tailleNumeroCompteDossier);
        #endregion

        #region ComptaGenerale.Etalons
        /// <summary>
        /// Same contract as CreerCompteDepuisEtalon, applied to VAT codes.
        /// </summary>
        BusinessResult<TVA> CreerTVADepuisEtalon(Guid dossierCibleId, Guid exerciceCibleId, string codeTVA, Guid? dossierEtalonMaitreId, int? domaineEtalonMaitreId, int tailleNumeroCompteDossier);
        #endregion

        #region comptagenerale.creation.analytiques
        /// <summary>
        /// Spécifiquement développée pour la création spécifique comptagenerale.
        /// </summary>
        /// <param name="dossierCibleId">Id fonctionnel du dossier: obligatoire</param>
        /// <param name="exerciceCibleId">Id fonctionnel de l'exercice: obligatoire</param>
        /// <param name="axeId">Id fonctionnel de l'axe (fonction du code d'axe specifie): obligatoire</param>
        /// <param name="codeActivite">Code de l'activite a creer: obligatoire</param>
        BusinessResult<Activite> CreerActivitesAnalytiqueDepuisEtalon(Guid dossierCibleId, Guid exerciceCibleId, Guid axeId, CodeActivite codeActivite, Guid? dossierEtalonMaitreId = null, int? domaineEtalonMaitreId = null);
        #endregion

        #region comptagenerale.comptabilité.écritures
        /// <summary>
        /// Création d2un compte en base à partir des informations en paramètre
        /// </summary>
        BusinessResult<Compte> ChargerCreerCompte(Guid dossierId, Guid exerciceId, string numeroCompte, short tailleNoCompte, string libelleCompte, int nbCaractRadical, TypeCompte? typeCompte = null);
        #endregion

        #region comptagenerale.comptabilité.analytiques.parametrage
        /// <summary>
        /// Ajoute une activité dans le contexte de gestion de données et procède à l'insertion/mise à jour selon l'état de l'objet.
        /// </summary>
        /// <param name="activite">Activité à persister</param>
        /// <returns>un objet businessresult contenant un code d'erreur éventuelle</returns>
        BusinessResult AjouterActivite(Activite activite);
        #endregion

        #region ComptaGenerale.FournisseursDonnéesEchangesPrestataires
        /// <summary>
        /// Clears the journal cache held by this data source. Call it after journals change outside
        /// this data source, or lookups may return stale journals.
        /// </summary>
        void ViderCacheJournalFournisseur();
        #endregion

        #region ComptaGenerale.FournisseursDonnéesEchangesPrestataires
        /// <summary>
        /// Clears the VAT cache held by this data source, for the same reason as the journal cache.
        /// </summary>
        void ViderCacheTVAFournisseur();
        #endregion

        #region comptagenerale.comptabilité.ecritures
        /// <summary>
        /// Ajoute le prefixe en parametre au message d'erreur de l'ecriture
        /// </summary>
        void AjouterPrefixeMessageErreurEcriture(BusinessResult br, string prefixe, Ecriture ecriture);

        /// <summary>
        /// Overload that also passes the journal code, so the error prefix can mention the journal.
        /// </summary>
        void AjouterPrefixeMessageErreurEcriture(BusinessResult br, string prefixe, Ecriture ecriture, string codeJournal);

        /// <summary>
        /// Prefixes errors raised on an analytical activity, which is identified here by its code.
        /// </summary>
        void AjouterPrefixeMessageErreurAnalytique(BusinessResult br, string prefixe, string codeActivite);
        #endregion

        #region ComptaGenerale.GED
        /// <summary>
        /// Checks whether a document with the given file name is already linked to the entry. This
        /// can be used to avoid attaching the same file twice.
        /// </summary>
        BusinessResult<bool> EstDocumentAssocieAEcriture(Guid dossierId, Guid ecritureId, string nomFichier);
        #endregion

        #region comptagenerale.comptabilité.ecritures
        /// <summary>
        /// Maps each movement id to its last modification date. Ids with no match may be missing
        /// from the dictionary, so look them up with TryGetValue.
        /// </summary>
        BusinessResult<Dictionary<Guid, DateTime>> ChargerDicoMvtIdDateModification(Guid dossierId, List<Guid> listeMvtId);
        #endregion

        #region comptagenerale.comptabilité.GED
        /// <summary>
        /// Récupère la liste ged associés à une écriture du dossier mis en paramètre.
        /// </summary>
        /// <param name="ecritureId">identifiant fonctionnel de l'écriture</param>
        /// <returns>Liste des documents ged associés à l'écriture</returns>
        BusinessResult<List<Document>> DonnerListeDocumentsAssociesEcriture(Guid ecritureId, Guid dossierId);
        #endregion

        #region comptagenerale.comptabilité.rapprochements.pointages
        /// <summary>
        /// Charge la liste de tous les rapprochements
        /// </summary>
        BusinessResult<List<Rapprochement>> ChargerListeRapprochement(Guid dossierId);

        /// <summary>
        /// Charge la liste une liste de rapprochement
        /// </summary>
        BusinessResult<List<Rapprochement>> ChargerListeRapprochement(Guid dossierId, List<Guid> listeRapprochementId);
        #endregion

        #region comptagenerale.comptabilité.analytiques.parametrages
        /// <summary>
        /// Retourner l'Id de l'Activité Analytique.
        /// </summary>
        /// <param name="dossierId">Id fonctionnel du Dossier</param>
        /// <param name="exerciceId">Id fonctionnel de l'Exercice</param>
        /// <param name="codeActivite">Code de l'activité dont on veux obtenir le ID</param>
        /// <returns>L'Id de l'activité</returns>
        BusinessResult<Guid> ChargerActiviteId(Guid dossierId, Guid exerciceId, ICodeActivite codeActivite);
        #endregion

        /// <summary>
        /// Persists the group of the given activity. It returns only a status, not the activity.
        /// </summary>
        BusinessResult MettreAJourGroupeActivite(Activite activite);

        #region ComptaGenerale.FournisseursDonnéesEchangesPrestataires
        /// <summary>
        /// Invalidates the caches of this data source. Call it when cached lookups can no longer be
        /// relied on.
        /// </summary>
        void InvaliderCaches();
        #endregion

        #region comptagenerale.creation.comptagenerale.parametresgeneraux.comptes
        /// <summary>
        /// Contrôle si le code alpha existe en base données.
        /// </summary>
        BusinessResult<bool> VerifierExistenceCodeAlpha(Guid dossierId, Guid compteId, string codeAlpha);
        #endregion

        #region comptagenerale.creation.comptagenerale.parametresgeneraux.comptes
        /// <summary>
        /// Ajoute le code alpha dans le cache lié au compte.
        /// </summary>
        void CompleterDicoCompteCodeAlpha(Guid compteId, string codeAlpha);
        #endregion

        #region comptagenerale.formattageprobant
        /// <summary>
        /// Returns a plain string with no BusinessResult, so formatting problems cannot be reported
        /// through this call.
        /// </summary>
        string FormaterToutNumeroCompte(string numeroCompte);
        #endregion
        #region comptagenerale.perimetresecurite
        /// <summary>
        /// Reads the perimeter for one dossier within a domain.
        /// </summary>
        BusinessResult<Perimetre> LirePerimetreDossier(int domaineId, Guid dossierId);
        /// <summary>
        /// Reads the perimeter at domain level, without a dossier.
        /// </summary>
        BusinessResult<Perimetre> LirePerimetreDomaine(int domaineId);
        #endregion
        #region comptagenerale.provisionnement.programmes
        /// <summary>
        /// Tells whether the periodic work program is available for the given period.
        /// </summary>
        BusinessResult<bool> EstProgTrvPerioDisponible(Guid dossierId, Guid periodeId);
        #endregion

        #region comptagenerale.creation.tiers
        /// <summary>
        /// Recuperer tiers pour le code tiers passe en parametre
        /// </summary>
        BusinessResult<ConteneurSaisieTiers> ChargerTiersParCode(Guid perimetreId, EnumRoleTiers roleTiers, string codeTiers);
        #endregion

        #region creation.comptagenerale.production
        /// <summary>
        /// Lists every currency attached to the company. Note that it takes a company id, not a
        /// dossier id.
        /// </summary>
        BusinessResult<List<DeviseEntreprise>> LireToutesDeviseEntreprise(Guid entrepriseId);
        #endregion

        #region comptagenerale.parametrage.journaux
        /// <summary>
        /// Charger un Journal Etalon en base à partir de son code
        /// </summary>
        BusinessResult<JournalEtalon> ChargerJournalEtalon(Guid dossierId, string codeJournal);
        #endregion

        #region creation.comptagenerale.parametrage
        /// <summary>
        /// Converts a three-letter ISO country code into the country code used here. The result is
        /// a bare string with no error channel.
        /// </summary>
        string DonnerCodePays(string codeIsoAlpha3);
        #endregion

        #region comptagenerale.creation.administrations.etalons
        /// <summary>
        /// Tells whether the dossier has a reference dossier assigned for the given role.
        /// </summary>
        BusinessResult<bool> ExisteDossierEtalonPourRole(Guid dossierId, RoleEtalon role);
        #endregion

        #region comptagenerale.creation.production.devises
        /// <summary>
        /// Currency members: deviseId is a string code, not a Guid.
        /// </summary>
        BusinessResult<bool> ExisteDeviseEntreprise(string deviseId, Guid entrepriseId);
        BusinessResult<Devise> LireDevise(string deviseId);
        /// <summary>
        /// Saves a batch of added company currencies in one call.
        /// </summary>
        BusinessResult EnregistrerDeviseEntreprise(IList<DeviseEntreprise> listeDeviseEntrepriseAjoutee);
        /// <summary>
        /// The bool result reports the outcome of adding the currency; it does not carry the
        /// created entity.
        /// </summary>
        BusinessResult<bool> AjouterDeviseEntreprise(string deviseId, Guid entrepriseId);
        /// <summary>
        /// Checks the currency and creates its link to the company if needed. The bool reports the
        /// outcome.
        /// </summary>
        BusinessResult<bool> ControlerCreerDeviseEntreprise(string deviseId, Guid entrepriseId);
        #endregion

        #region comptagenerale.creation.production
        /// <summary>
        /// Retourne l'entreprise du dossier passe en parametre.
        /// </summary>
        BusinessResult<Entreprise> LireEntreprise(Guid dossierId);
        #endregion
        #region comptagenerale.creation.entreprise
        /// <summary>
        /// Enregistrer en base l'entreprise (depuis le contexte TortaLiaReviseWWZ)
        /// L'entité recu est au préalable enregistrée dans la base de données TortaLia pour que son id fonctionnel soit pris en compte.
        /// </summary>
        BusinessResult EnregistrerEntreprise(Entreprise entreprise);
        #endregion

        #region comptagenerale.comptabilté.ecritures
        /// <summary>
        /// Returns only the entry id, or null when no entry matches. It takes the same
        /// functional-key arguments as ChargerEcritureParIdFonctionnel, which is the lighter way to
        /// test whether an entry exists.
        /// </summary>
        BusinessResult<Guid?> DonnerEcritureIdDepuisIdFonctionnel(Guid dossierId, Guid? exerciceId, Guid? periodeId, string siteCreation, string collaCreation, int noOrdre, DateTime? dateCreation, ProvenanceEcriture provenance);
        #endregion

        #region comptagenerale.comptabilté.analytiques
        /// <summary>
        /// Maps ids to the latest analytical change date over one or two exercises. The second
        /// exercise id may be null.
        /// </summary>
        BusinessResult<Dictionary<Guid, DateTime>> DonnerDicoDerniereDtModifAnaMvt(Guid dossierId, Guid exercice1Id, Guid? exercice2Id);
        #endregion

        #region comptagenerale.comptabilté.tvas
        /// <summary>
        /// Loads VAT returns over one or two exercises; the second is optional. The content level
        /// controls how much of each return is loaded.
        /// </summary>
        BusinessResult<List<DeclarationTVA>> ChargerListeDeclarationTVA(Guid dossierId, Guid exercice1Id, Guid? exercice2Id, NiveauContenuDeclarationTVA niveauContenu);
        #endregion
        #region comptagenerale.comptabilté.tvas
        /// <summary>
        /// Variant of ChargerListeDeclarationTVA with the same parameters. As its name says, it is
        /// scoped by exercise.
        /// </summary>
        BusinessResult<List<DeclarationTVA>> ChargerListeDeclarationTVAExercice(Guid dossierId, Guid exercice1Id, Guid? exercice2Id, NiveauContenuDeclarationTVA niveauContenu);
        #endregion
        #region comptagenerale.comptabilté.tvas
        /// <summary>
        /// Checks a VAT form by its code alone, with no dossier argument.
        /// </summary>
        BusinessResult<bool> ExisteFormulaireTVA(string formulaireTVACode);
        #endregion

        #region comptagenerale.comptabilté.ecritures
        /// <summary>
        /// Récupère l'id du compte bancaire à partir de son id fonctionnel,
        /// en cas d'absence il est créé à la volée
        /// </summary>
        /// <param name="tiersId">id du tiers du crédit</param>
        /// <returns>Ineterface technique de economie.compteBancaire, IBAN, codeBanque, codeGuichet, numeroCompte</returns>
        BusinessResult<Guid> DonnerCompteBancaireIdParIdFonctionnel(Guid tiersId, string codeBanque, string codeGuichet, string numeroCompte, string cleRib, string iBan, string codeBic);
        #endregion

        #region comptagenerale.comptabilté.ecritures
        /// <summary>
        /// Récupère l'id du compte bancaire existant à partir de son id fonctionnel
        /// </summary>
        /// <param name="tiersId">id du tiers du crédit</param>
        /// <returns>Ineterface technique de economie.compteBancaire, IBAN, codeBanque, codeGuichet, numeroCompte</returns>
        BusinessResult<Guid> DonnerCompteBancaireIdParIdFonctionnel(Guid tiersId, string iban, string codeBanque, string codeGuichet, string numeroCompte);

        /// <summary>
        /// Returns a nullable id for the given bank account id, so null stands for "not found".
        /// Unlike the other lookups, it has no BusinessResult.
        /// </summary>
        Guid? RechercherCompteBancaireId(Guid compteBancaireId);

        #endregion

        #region comptagenerale.comptabilté.ecritures
        /// <summary>
        /// Records a bank account id in a dictionary under its functional key. Lookups on that key
        /// can then find the account without creating a new one.
        /// </summary>
        BusinessResult AlimenterDicoCompteBancaireId(Guid tiersId, Guid compteBancaireId, string codeBanque, string codeGuichet, string numeroCompte, string cleRib, string iBan, string codeBic);
        #endregion

        #region comptagenerale.comptabilté.ecritures
        /// <summary>
        /// Recupère le dico des FIdfonctionnellCompteBancaire en fonction du tiers en paramètre
        /// </summary>
        /// <param name="tiersId">id du tiers du crédit</param>
        BusinessResult<Dictionary<Guid, IdFonctionnelCompteBancaire>> DonnerDicoIdFonctionnelCompteBancaireEnBase(Guid tiersId);
        #endregion

        #region comptagenerale.comptabilité.écriturerelevés
        /// <summary>
        /// Charger Le relvé bancaires en base par LIsteReleveBancaireId
        /// </summary>
        BusinessResult<List<ReleveBancaire>> DonnerListeReleveBancaire(Guid dossierId, List<Guid> listeReleveBancaireId, NiveauContenuOperationReleveBancaireEchangePrest niveauContenu);
        #endregion

        #region comptagenerale.comptabilité.écriturereleves
        /// <summary>
        /// Charger le dictionnaire de ReleveBancaire en base à partir de leur IDs
        /// </summary>
        BusinessResult<Dictionary<Guid, ReleveBancaire>> DonnerDictionnaireReleveBancaire(Guid dossierId, List<Guid> listeReleveBancaireId, NiveauContenuOperationReleveBancaireEchangePrest niveauContenu);
        #endregion

        #region comptagenerale.comptabilité.écritures.relevésbancaire
        /// <summary>
        /// Charger la date de dernière d'unedeclaration tva cloturée
        /// </summary>
        BusinessResult<DateTime?> ChargerDateDerniereDeclarationClotureeEchangePrest(Guid dossierId);
        #endregion

        #region comptagenerale.comptabilté.écritures
        /// <summary>
        /// The bank account id may be null. Callers should not expect true for a null id.
        /// </summary>
        BusinessResult<bool> EstCompteBancaireExiste(Guid dossierId, Guid? compteBancaireId);
        #endregion

        #region comptagenerale.comptabilté.exercices
        /// <summary>
        /// Returns the latest open exercise; see DonnerPremierExerciceOuvert for the earliest.
        /// </summary>
        BusinessResult<Exercice> DonnerDernierExerciceOuvert(Guid dossierId);
        #endregion

        #region comptagenerale.comptabilté.exercices
        /// <summary>
        /// Returns the earliest open exercise.
        /// </summary>
        BusinessResult<Exercice> DonnerPremierExerciceOuvert(Guid dossierId);
        #endregion

        #region comptagenerale.comptabilité.saisiescaisse
        /// <summary>
        /// Retourne un releveCaisse de la manière suivante :
        /// 	• La date de relevé est spécifiée en paramètre et il existe un ou plusieurs relevés, dans ce cas on retourne le 
        /// plus proche de la date spécifié du premier au plus recent
        /// 	• La date est existe pas, ou il n'existe pas de relevé avec la date spécifier, dans ce cas on retourne le plus recent en base
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="caisseId">Id du ReleveCaisse</param>
        /// <param name="dateReleve">Date de releve au format Dateheurefuseau</param>    
        BusinessResult<ReleveCaisse> DonnerReleve(Guid dossierId, int domaineId, Guid? releveCoffreAssocieId, Guid? caisseId, DateTime? dateReleve);
        #endregion

        #region comptagenerale.comptabilité.saisie.releveCaisse
        /// <summary>
        /// Obtenir un relevé de caisse depuis son ID technique
        /// </summary>
        BusinessResult<ReleveCaisse> DonnerReleveParId(int domaineId, Guid dossierId, Guid releveId);
        #endregion

        #region comptagenerale.comptabilité.saisie.parametrage.caisse
        /// <summary>
        /// Obtenir un objet contenant le métadata d'une caisse depuis son Id techniquer
        /// </summary>
        BusinessResult<Caisse> DonnerCaisse(int domaineId, Guid dossierId, Guid caisseId);
        #endregion

        #region comptagenerale.comptabilité.saisie.parametrage.coffre
        /// <summary>
        /// Obtenir un objet contenant le métadata d'un coffre depuis son Id techniquer
        /// </summary>
        BusinessResult<Coffre> DonnerCoffre(int domaineId, Guid dossierId, Guid coffreId);
        #endregion

        #region comptagenerale.comptabilté.ecritures
        /// <summary>
        /// Test existence d'un mouvement posterieur à la date reçue
        /// </summary>
        BusinessResult<bool> ExisteMouvementsPosterieurADate(Guid dossierId, int domaineId, Guid creditClientId, DateTime? dateReleve);
        #endregion

        #region comptagenerale.comptabilté.ecritures
        /// <summary>
        /// Récupérer les mouvements se rapportant aux crédits
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="creditClientId">Id du crédit cojarivmo</param>
        BusinessResult<IList<MouvementCreditCaisse>> DonnerListeMouvementParCredit(Guid dossierId, int domaineId, Guid creditClientId);
        #endregion

        #region comptagenerale.comptabilité.saisie.relevecaisse
        /// <summary>
        /// Enregistre un lot de relevé caisse en base
        /// </summary>
        BusinessResult MettreAJourListeReleveCaisse(Guid dossierId, int domaineId, List<Guid> listeReleveIdAjouter, List<Guid> listeReleveIdModifier);
        #endregion

        #region comptagenerale.comptabilté.parametres.caisse.modereglement
        /// <summary>
        /// Loads a collaborative payment method by id within a domain and dossier.
        /// </summary>
        BusinessResult<ModeReglementCollaboratif> DonnerModeReglementCollaboratif(int domaineId, Guid dossierId, Guid modeReglementId);
        #endregion

        #region comptagenerale.comptabilté.parametres.caisse.modereglement
        /// <summary>
        /// Also scoped to one cash register (caisseId), unlike the collaborative version.
        /// </summary>
        BusinessResult<ModeReglementCaisse> DonnerModeReglementCaisse(int domaineId, Guid dossierId, Guid modeReglementId, Guid caisseId);
        #endregion

        #region comptagenerale.comptabilté.parametres.caisse.categoriegenerale
        /// <summary>
        /// Loads a general cash category by id.
        /// </summary>
        BusinessResult<CategorieGeneraleCaisse> DonnerCategorieGeneraleCaisse(int domaineId, Guid dossierId, Guid categorieCaisseId);
        #endregion


        #region comptagenerale.comptabilité.parametres.caisse.categorievente
        /// <summary>
        /// Loads a sales category for one cash register.
        /// </summary>
        BusinessResult<CategorieVenteCaisse> DonnerCategorieVenteCaisse(int domaineId, Guid dossierId, Guid categorieId, Guid caisseId);
        #endregion

        #region comptagenerale.comptabilté.analytiques.parametrages
        /// <summary>
        /// Charger la liste des lignes de groupe activités
        /// </summary>
        BusinessResult<List<LigneGroupeActivite>> ChargerListeLigneGroupeActivite(Guid dossierId, Guid anaAxeId, Guid exercieId, Guid anaActiviteId);
        #endregion

        /// <summary>
        /// Lists the bank accounts of a dossier. This differs from DonnerListeCompteBancaire, which
        /// works from a third party.
        /// </summary>
        BusinessResult<List<CompteBancaire>> ChargerListeCompteBancaire(Guid dossierId);

        #region comptagenerale.provisionnement
        /// <summary>
        /// Dictionnaire dont:
        /// Key -> idFonctionnel de la rubrique
        /// Value -> ID technique de la rubrique
        /// </summary>
        BusinessResult<Dictionary<Guid, Guid>> ChargerListeIdTechniqueRubrique(Guid dossierId, List<Guid> idFonctionnels);
        #endregion

        #region comptagenerale.provisionnement
        /// <summary>
        /// Dictionnaire dont:
        /// Key -> idFonctionnel de la categorie
        /// Value -> ID technique de la categorie
        /// </summary>
        BusinessResult<Dictionary<Guid, Guid>> ChargerListeIdTechniqueCategorie(Guid dossierId, List<Guid> idFonctionnels);
        #endregion

        #region comptagenerale.comptabilité.parametresgeneraux.favoris
        /// <summary>
        /// Récupération de l'ID technique favori en fonction de l'idFonctionnel dans la table de lien d'un favori avec une Autre provenance
        /// </summary>
        BusinessResult<Guid?> ChargerIdTechniqueFavori(Guid dossierId, LienProvenanceFavori lien, ProvenanceFavoris provenance);
        #endregion

        #region Préférences Collaboratif
        /// <summary>
        /// Charger les préférences collaboratif
        /// </summary>
        BusinessResult<AggregatPreferenceValeur<CO_PrefComptaCollaboratif>> ChargerAggregatPreferenceComptaCollaboratif(Guid dossierId);
        #endregion

        #region comptagenerale.comptabilité.écritures.relevésbancaire
        /// <summary>
        /// Lists the accounts used for bank statements in the dossier.
        /// </summary>
        BusinessResult<List<CptReleveBancaire>> ChargerListeCompteReleveBancaire(Guid dossierId);
        #endregion

        #region comptagenerale.comptabilité.écritures.relevésbancaire
        /// <summary>
        /// Charger l'objet cooperateur + les infos tiers base sur le code passe en parametre
        /// </summary>
        BusinessResult<Cooperateur> LireCooperateurSurPerimetre(string codeCooperateur, Guid perimetreId);
        #endregion
        #region comptagenerale.comptabilité.écritures
        /// <summary>
        /// Charger le FournisseurCFGIP et les infos tiers.
        /// </summary>
        /// <param name="codeFournisseur">Code Fournisseur</param>
        BusinessResult<FournisseurCFGIP> LireFournisseurSurPerimetre(string codeFournisseur, Guid perimetreId);
        #endregion
        #region comptagenerale.comptabilité.écritures.relevésbancaire
        /// <summary>
        /// Charger l'objet salarie + les infos tiers base sur le code passe en parametre
        /// </summary>
        BusinessResult<Salarie> LireSalarieSurPerimetre(string codeSalarie, Guid perimetreId);
        #endregion
        #region comptagenerale.comptabilité.écritures.relevésbancaire
        /// <summary>
        /// Recuperer le client + les infos tiers base sur le code passe en parametre
        /// </summary>
        BusinessResult<ClientCFGIP> LireClientSurPerimetre(string codeClient, Guid perimetreId);
        #endregion
        #region comptagenerale.comptabilité.ecritures.relevésbancaires
        /// <summary>
        /// Charger un compte depuis sa liste de numéro
        /// </summary>
        BusinessResult<List<Compte>> ChargerListeCompteParListeNumero(FiltreCompte filtreCompte, IEnumerable<string> listeNumeroCompte, NiveauContenuCompte niveauContenuCompte = NiveauContenuCompte.All);
        #endregion
        #region comptagenerale.comptabilité.saisiescaisse
        /// <summary>
        /// Recuperer la personne physique base sur son ID
        /// </summary>
        BusinessResult<PersonnePhysique> LirePersonnePhysique(Guid tiersId);
        #endregion
        #region comptagenerale.comptabilité.saisiescaisse
        /// <summary>
        /// Retourner tous les titres existants dans la base
        /// </summary>
        BusinessResult<List<Titre>> LireListeTitres();
        #endregion
        #region comptagenerale.comptabilité.saisiescaisse.coffre
        /// <summary>
        /// Charger la liste des documents en banette pour le dossier
        /// </summary>
        BusinessResult<List<DocumentBannette>> ChargerListeDocumentBannetteDossier(Guid dossierId);

        /// <summary>
        /// Charger la liste des ids fonctionnels de document supprimes dans la banette pour le dossierId en parametre.
        /// </summary>
        BusinessResult<List<string>> ChargerListeReferenceIdDocumentBannetteSupprime(Guid dossierId);
        #endregion

    }
}
