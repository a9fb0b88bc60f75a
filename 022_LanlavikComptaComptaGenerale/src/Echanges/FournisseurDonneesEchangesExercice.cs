using Lanlavik.CFGIP.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Migrations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    public partial class FournisseurDonneesEchanges
    {
        #region Compte

        #region Method

        /// <summary>
        /// Retourner le compte de l'exercice ayant l'identifiant fourni
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiant de l'exercice concernée</param>
        /// <param name="compteId">Identifiant interne du compte</param>
        /// <param name="niveauContenuCompte">Niveau de contenu du compte à récupérer</param>
        /// <returns>Compte</returns>
        public BusinessResult<Compte> DonnerCompte(Guid dossierId, Guid exerciceId, Guid compteId, NiveauContenuCompte niveauContenuCompte)
        {
            // The content level argument is not passed on, so every level returns the same
            // account.
            return CompteDataProvider.ChargerCompteParId(dossierId, exerciceId, compteId);
        }

        /// <summary>
        /// Retourner le compte de l'exercice à partir de son numéro, complété à la taille des comptes du dossier
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiant de l'exercice</param>
        /// <param name="noCompte">numéro de compte</param>
        /// <param name="tailleCompteDossier">taille des comptes du dossier</param>
        /// <param name="niveauContenuCompte">Niveau de contenu du compte à récupérer</param>
        /// <returns>Le compte, null s'il n'existe pas</returns>
        public BusinessResult<Compte> DonnerCompte(Guid dossierId, Guid exerciceId, string noCompte, int tailleCompteDossier, NiveauContenuCompte niveauContenuCompte)
        {
            return DonnerCompte(dossierId, exerciceId, noCompte, tailleCompteDossier, niveauContenuCompte, null);
        }

        /// <summary>
        /// Retourner le compte de l'exercice à partir de son numéro, du type demandé s'il est précisé
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiant de l'exercice</param>
        /// <param name="noCompte">numéro de compte</param>
        /// <param name="tailleCompteDossier">taille des comptes du dossier</param>
        /// <param name="niveauContenuCompte">Niveau de contenu du compte à récupérer</param>
        /// <param name="typeCompte">type du compte recherché, null pour tous les types</param>
        /// <returns>Le compte, null s'il n'existe pas ou n'est pas du type demandé</returns>
        public BusinessResult<Compte> DonnerCompte(Guid dossierId, Guid exerciceId, string noCompte, int tailleCompteDossier, NiveauContenuCompte niveauContenuCompte, TypeCompte? typeCompte)
        {
            BusinessResult<Compte> result = new BusinessResult<Compte>();
            if (string.IsNullOrWhiteSpace(noCompte))
            {
                return result;
            }

            BusinessResult<Compte> resultCompte = CompteDataProvider.ChargerCompteParNumero(dossierId, exerciceId, CompteRules.MettreAJourLongueurCompte(noCompte, tailleCompteDossier, typeCompte));
            result.Merge(resultCompte);
            if (resultCompte.IsSuccess && resultCompte.Value != null
                && (!typeCompte.HasValue || (resultCompte.Value.CompteInfosBase != null && resultCompte.Value.CompteInfosBase.TypeCompte == typeCompte.Value)))
            {
                result.Value = resultCompte.Value;
            }
            return result;
        }

        /// <summary>
        /// Indique si le compte centralisateur a des comptes auxiliaires
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="compteCentralisateurId">identifiant du compte centralisateur</param>
        /// <returns>True s'il a des auxiliaires</returns>
        public BusinessResult<bool> CompteCentralisateurAComptesAuxiliaires(Guid dossierId, Guid compteCentralisateurId)
        {
            return ServiceProviderHelper<ICompteService>.Instance.CompteCentralisateurAComptesAuxiliaires(dossierId, compteCentralisateurId);
        }

        /// <summary>
        /// Retourner la liste des comptes étalon du dossier
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="fournisseurParamGen">fournisseur des paramètres généraux</param>
        /// <returns>La liste des comptes étalon</returns>
        public BusinessResult<List<CompteEtalon>> DonnerListeCompteEtalon(Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.IFournisseurDonneesParametresGeneraux fournisseurParamGen)
        {
            return fournisseurParamGen.DonnerListeComptesEtalon(dossierId);
        }

        /// <summary>
        /// Retourner l'identifiant du compte à partir de son numéro, sur tous les exercices du dossier
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="noCompte">numéro de compte</param>
        /// <param name="tailleCompteDossier">taille des comptes du dossier</param>
        /// <returns>L'identifiant du compte, null s'il n'existe pas</returns>
        public BusinessResult<Guid?> DonnerCompteId(Guid dossierId, string noCompte, int tailleCompteDossier)
        {
            return DonnerCompteId(dossierId, noCompte, tailleCompteDossier, null);
        }

        /// <summary>
        /// Retourner l'identifiant du compte à partir de son numéro, du type demandé s'il est précisé
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="noCompte">numéro de compte</param>
        /// <param name="tailleCompteDossier">taille des comptes du dossier</param>
        /// <param name="typeCompte">type du compte recherché, null pour tous les types</param>
        /// <returns>L'identifiant du compte, null s'il n'existe pas ou n'est pas du type demandé</returns>
        public BusinessResult<Guid?> DonnerCompteId(Guid dossierId, string noCompte, int tailleCompteDossier, TypeCompte? typeCompte)
        {
            BusinessResult<Guid?> result = new BusinessResult<Guid?>();
            if (string.IsNullOrWhiteSpace(noCompte))
            {
                return result;
            }

            BusinessResult<Compte> resultCompte = ServiceProviderHelper<ICompteService>.Instance.ChargerCompteSansExoParNumero(dossierId, CompteRules.MettreAJourLongueurCompte(noCompte, tailleCompteDossier, typeCompte));
            result.Merge(resultCompte);
            if (resultCompte.IsSuccess && resultCompte.Value != null
                && (!typeCompte.HasValue || (resultCompte.Value.CompteInfosBase != null && resultCompte.Value.CompteInfosBase.TypeCompte == typeCompte.Value)))
            {
                result.Value = resultCompte.Value.Id;
            }
            return result;
        }

        #endregion

        #endregion

        #region Dossier

        /// <summary>
        /// Donner l'exercice à partir de son identifiant
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <returns></returns>
        public BusinessResult<Exercice> DonnerExerciceParId(Guid dossierId, Guid exerciceId)
        {
            return ChargerExercice(dossierId, exerciceId);
        }

        /// <summary>
        /// Retourner le dossier courant
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <returns></returns>
        public BusinessResult<Dossier> DonnerDossier(Guid dossierId)
        {
            return DossierDataProvider.ChargerDossierCourant(dossierId);
        }

        /// <summary>
        /// Retourner les paramètres plateforme du dossier
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <returns></returns>
        public BusinessResult<DossierParamPlateformeIntermediation> DonnerDossierParamPlateforme(int domaineId, Guid dossierId)
        {
            return ServiceProviderHelper<IDossierService>.Instance.ChargerParamDossierPlateforme(domaineId, dossierId);
        }
        #endregion

        #region Exercice

        #region Method

        /// <summary>
        /// Récupérer le dernier exercice clos du dossier
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <returns></returns>
        public BusinessResult<Exercice> DonnerDernierExerciceClos(Guid dossierId)
        {
            return ChargerDernierExerciceClos(dossierId);
        }

        /// <summary>
        /// Retourner la liste des identifiants des exercices ouverts du dossier
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <returns></returns>
        public BusinessResult<List<Guid>> ChargerListeExercicesOuverts(Guid dossierId)
        {
            BusinessResult<List<Guid>> resultat = new BusinessResult<List<Guid>>();
            // Value starts as an empty list, so callers get an empty list rather than null when
            // nothing is found or the load fails.
            resultat.Value = new List<Guid>();

            FiltreExercice filtre = new FiltreExercice();
            filtre.DossierId = dossierId;
            // Only the general year state is filtered; the other state filters keep their default
            // value.
            filtre.EtatExercice = FiltreEtatExercice.Ouvert;
            BusinessResult<List<Exercice>> resultatExercices = ChargerListeExercice(filtre);
            resultat.Merge(resultatExercices);

            if (resultatExercices.IsSuccess && !EnumerableHelper.IsNullOrEmpty(resultatExercices.Value))
            {
                foreach (Exercice exercice in resultatExercices.Value)
                {
                    resultat.Value.Add(exercice.Id);
                }
            }
            return resultat;
        }

        /// <summary>
        /// Retourner l'exercice précédent à celui passé en paramètre
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiant de l'exercice courant</param>
        /// <returns></returns>
        public BusinessResult<Exercice> DonnerExercicePrecedent(Guid dossierId, Guid exerciceId)
        {
            FiltreExercice filtre = new FiltreExercice();
            filtre.DossierId = dossierId;
            return ObtenirExercicePrecedent(filtre, exerciceId);
        }

        /// <summary>
        /// Retourner l'exercice auquel appartient la date passée en paramètre
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="dateExo">date de l'écriture</param>
        /// <returns></returns>
        public BusinessResult<Exercice> DonnerExerciceParDate(Guid dossierId, DateTime dateExo)
        {
            return ChargerExerciceParDate(dossierId, dateExo);
        }

        /// <summary>
        /// Retourner la liste des exercices ouverts du dossier
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <returns></returns>
        public BusinessResult<List<Exercice>> DonnerListeExerciceOuvert(Guid dossierId)
        {
            BusinessResult<List<Exercice>> resultat = new BusinessResult<List<Exercice>>() { Value = new List<Exercice>() };
            // Unlike the other year lookups, this goes straight to the service and bypasses the
            // per-file cache, so it reflects the current state.
            BusinessResult<List<Exercice>> resultatExercices = ServiceProviderHelper<IExerciceService>.Instance.ChargerListeExercice(dossierId);
            resultat.Merge(resultatExercices);

            if (resultatExercices.IsSuccess && !EnumerableHelper.IsNullOrEmpty(resultatExercices.Value))
            {
                // Only the general year state is checked here, not the provisional-close flag.
                resultat.Value = resultatExercices.Value.FindAll(exo => exo.EtatExerciceId == EtatExercice.Ouvert);
            }
            return resultat;
        }
        #endregion

        #endregion

        #region Journal

        #region Method
        /// <summary>
        /// Retourner la liste des journaux d'un domaine
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <returns></returns>
        public BusinessResult<List<Journal>> ChargerListeJournal(int domaineId, Guid dossierId, Guid exerciceId)
        {
            //on va récupérer tout les journaux de l'exercice
            BusinessResult<List<Journal>> result = new BusinessResult<List<Journal>>();
            BusinessResult<IEnumerable<Journal>> resetjnl =  JournalDataProvider.ObtenirListeJournauxFiltree(new JournalQueryFilter { DossierId = dossierId, ExerciceId = exerciceId });
            result.Merge(resetjnl);
            // Messages are merged even when the list is null; Value then stays null.
            if (resetjnl.Value != null)
            {
                result.Value = resetjnl.Value.ToList();
            }
            return result;

        }

        /// <summary>
        /// Retourner le journal de l'exercice ayant l'identifiant fourni
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiant de l'exercice</param>
        /// <param name="journalId">identifiant </param>
        /// <returns></returns>
        public BusinessResult<Journal> DonnerJournalParId(Guid dossierId, Guid exerciceId, Guid journalId)
        {          
            return JournalDataProvider.ChargerJournal(dossierId, exerciceId, journalId);
        }

        /// <summary>
        /// Retourner le journal de l'exercice ayant le code fourni
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiant de l'exercice</param>
        /// <param name="code">code du journal</param>
        /// <returns></returns>
        public BusinessResult<Journal> ChargerJournal(Guid dossierId, Guid exerciceId, string code)
        {
            return JournalDataProvider.ChargerJournal(dossierId, exerciceId, code);
        }

        /// <summary>
        /// Retourner le libellé de la dernière écriture du journal par numéro de pièce
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiant de l'exercice</param>
        /// <param name="journalId">identifiant du journal</param>
        /// <returns></returns>
        public BusinessResult<string> ChargerLibelleDerniereEcriJnlParNoPiece(Guid dossierId, Guid exerciceId, Guid journalId)
        {
            return ServiceProviderHelper<IEcritureService>.Instance.ChargerLibelleDerniereEcriJnlParNoPiece(dossierId, exerciceId, journalId);
        }
        #endregion

        #endregion

        #region Libellés automatiques

        #region Method

        /// <summary>
        /// Retourner la liste des catégories du dossier
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <returns></returns>
        public BusinessResult<List<Categorie>> ChargerListeCategorie(int domaineId, Guid dossierId)
        {
            return ServiceProviderHelper<ICategorieService>.Instance.ChargerListeCategorie(domaineId, dossierId);
        }

        /// <summary>
        /// Retourner la liste des rubriques du dossier
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <returns></returns>
        public BusinessResult<List<Rubrique>> ChargerListeRubrique(int domaineId, Guid dossierId)
        {
            return ServiceProviderHelper<IRubriqueService>.Instance.ChargerListeRubrique(domaineId, dossierId);
        }

        #endregion

        #endregion
         
        #region Migration

        #region Method
        /// <summary>
        /// Retourne la version de la mise à jour du dossier
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <returns></returns>
        public BusinessResult<VersionsDossier> DonnerVersionsDossier(Guid dossierId)
        {
            // The first argument is passed as null, so the lookup relies on the file identifier
            // alone.
            return ServiceProviderHelper<IDossierService>.Instance.DonnerVersionsDossier(null, dossierId);
        }

        #endregion

        #endregion

        #region Periode

        #region Method

        /// <summary>
        /// Récupérer l'identifiant de l'exercice pour lequel la date de debut et la date de fin est passée en paramétre
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        public BusinessResult<Guid> DonnerIdExercicePourDateDebutDateFin(Guid dossierId, DateTime dateDebut, DateTime dateFin)
        {
            BusinessResult<Guid> resultat = new BusinessResult<Guid>();
            // Guid.Empty is the "no exact match" answer for every failing path below.
            resultat.Value = Guid.Empty;

            FiltreExercice filtre = new FiltreExercice { DossierId = dossierId };
            BusinessResult<Exercice> resultatLocal = ChargerExerciceParDate(filtre, dateDebut);
            resultat.Merge(resultatLocal);

            // The year containing the start date must also begin exactly on that day; otherwise
            // the result stays empty without checking the end date.
            if (resultat.IsSuccess && resultatLocal.Value != null && DateHelper.IsEqualTo(resultatLocal.Value.DtDeb, dateDebut, DateComparisonType.DateAndTime))
            {
                resultat.Value = resultatLocal.Value.Id;
                // The end date must fall in the same year and equal its last day, so the pair must
                // cover one whole year exactly, e.g. 2022-01-01 to 2022-12-31.
                resultatLocal = ChargerExerciceParDate(filtre, dateFin);
                resultat.Merge(resultatLocal);

                if (resultat.IsSuccess)
                {
                    if (resultatLocal.Value == null || !GuidHelper.IsEqual(resultatLocal.Value.Id, resultat.Value) || !DateHelper.IsEqualTo(resultatLocal.Value.DtFin, dateFin, DateComparisonType.DateAndTime))
                    {
                        resultat.Value = Guid.Empty;
                    }
                }
            }

            return resultat;
        }
        /// <summary>
        /// Récupérer l'identifiant de l'exercice auquel appartient la date passé en paramétre
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="dateExo">date de l'écriture </param>           
        public BusinessResult<Guid?> DonnerExerciceIdDepuisDate(Guid dossierId, DateTime dateExo)
        {
            BusinessResult<Guid?> result = new BusinessResult<Guid?>();
            BusinessResult<Exercice> exoResult = ChargerExerciceParDate(dossierId, dateExo);
            result.Merge(exoResult);

            if (exoResult.IsSuccess && exoResult.Value != null)
            {
                result.Value = exoResult.Value.Id;
            }
            return result;
        }

        /// <summary>
        /// Récupérer l'identifiant de l'exercice dont les dates encadrent la date d'opération
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="dateOperation">date de l'opération</param>
        /// <returns>l'identifiant de l'exercice, null si aucun exercice ne contient la date</returns>
        public BusinessResult<Guid?> DonnerExerciceIdDepuisDateOperation(Guid dossierId, DateTime dateOperation)
        {
            BusinessResult<Guid?> result = new BusinessResult<Guid?>();
            BusinessResult<List<Exercice>> resultExercices = InitialiserChargerDicoExercice(dossierId);
            result.Merge(resultExercices);

            if (resultExercices.IsSuccess && resultExercices.Value != null)
            {
                Exercice exercice = resultExercices.Value.FirstOrDefault(exo => exo.DtDeb.Date <= dateOperation.Date && dateOperation.Date <= exo.DtFin.Date);
                if (exercice != null)
                {
                    result.Value = exercice.Id;
                }
            }
            return result;
        }

        /// <summary>
        /// Charger les déclarations de TVA dont la date de déclaration tombe dans l'exercice, ou dans l'un des deux exercices
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exercice1Id">identifiant du 1er exercice</param>
        /// <param name="exercice2Id">identifiant du 2eme exercice (null si exercice simple)</param>
        /// <param name="niveauContenu">niveau de contenu à charger pour chaque déclaration</param>
        /// <returns>liste des déclarations de TVA</returns>
        public BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA>> ChargerListeDeclarationTVAExercice(Guid dossierId, Guid exercice1Id, Guid? exercice2Id, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.NiveauContenuDeclarationTVA niveauContenu)
        {
            var result = new BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA>> { Value = new List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVA>() };

            List<Exercice> exercices = new List<Exercice>();
            foreach (Guid exerciceId in new[] { exercice1Id, exercice2Id ?? Guid.Empty }.Where(id => id != Guid.Empty))
            {
                BusinessResult<Exercice> resultExercice = ChargerExercice(dossierId, exerciceId);
                result.Merge(resultExercice);
                if (resultExercice.IsSuccess && resultExercice.Value != null)
                {
                    exercices.Add(resultExercice.Value);
                }
            }

            if (result.IsSuccess && exercices.Count > 0)
            {
                var resultDeclarations = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.IDeclarationTVAService>.Instance.ChargerListeDeclarationTVA(dossierId, null, niveauContenu);
                result.Merge(resultDeclarations);
                if (resultDeclarations.IsSuccess && resultDeclarations.Value != null)
                {
                    result.Value.AddRange(resultDeclarations.Value.Where(decl => exercices.Any(exo => exo.DtDeb.Date <= decl.DateDeclaration.Date && decl.DateDeclaration.Date <= exo.DtFin.Date)));
                }
            }
            return result;
        }

        /// <summary>
        /// charger la périodes HORS situations d'un exercice
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiant de l'exercice </param>
        public BusinessResult<Periode> ChargerPeriodeExerciceHorsSituation(Guid dossierId, Guid exerciceId)
        {
            return PeriodeDataProvider.ChargerPeriodeExerciceHorsSituation(dossierId, exerciceId);
        }

        /// <summary>
        /// Retourner la période du dossier ayant l'identifiant fourni
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="periodeId">identifiant de la période</param>
        /// <returns></returns>
        public BusinessResult<Periode> DonnerPeriode(Guid dossierId, Guid periodeId)
        {
            BusinessResult<Periode> resultat = new BusinessResult<Periode>();
            BusinessResult<List<Periode>> resultatPeriodes = ServiceProviderHelper<IPeriodeService>.Instance.ChargerListePeriodeDossier(dossierId, NiveauContenuPeriode.InfoBase);
            resultat.Merge(resultatPeriodes);

            // The full period list of the file is loaded each call and searched in memory; an
            // unknown identifier leaves Value null.
            if (resultat.IsSuccess && resultatPeriodes.Value != null)
            {
                resultat.Value = resultatPeriodes.Value.FirstOrDefault(p => GuidHelper.IsEqual(p.Id, periodeId));
            }
            return resultat;
        }

        /// <summary>
        /// Retourner la période ayant l'identifiant technique fourni
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="idTechnique">identifiant technique de la période</param>
        /// <returns></returns>
        public BusinessResult<Periode> DonnerPeriodeParIdTechnique(Guid dossierId, Guid idTechnique)
        {
            return PeriodeDataProvider.ChargerPeriodeParId(dossierId, idTechnique);
        }

        #endregion
        #endregion

        #region Exercice

        #region Method

        /// <summary>
        /// charger la liste de toutes les périodes situation d'un dossier, y compris les périodes Situations Annuelles
        /// </summary>
        /// <param name="dossierId">identifiant du dossier </param>
        public BusinessResult<List<Periode>> DonnerListePeriodeSituation(Guid dossierId)
        {
            BusinessResult<List<Periode>> resultat = ServiceProviderHelper<IPeriodeService>.Instance.ChargerListePeriodeDossier(dossierId, NiveauContenuPeriode.InfoBase);

            if (resultat.IsSuccess && resultat.Value != null)
            {
                // The list is filtered in place on the service's returned object, keeping only
                // situation periods.
                resultat.Value.RemoveAll(p => !p.EstSituation);
            }
            return resultat;
        }

        /// <summary>
        /// chager la liste des identifiants des périodes de situation pour la période selectionnée dans le client lourd
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exercice1Id">identifiant de l'exercice 1</param>
        /// <param name="exercice2Id">identifiant de l'exercice 2</param>
        public BusinessResult<List<Guid>> ChargerListeSituationId(Guid dossierId, Guid exercice1Id, Guid? exercice2Id)
        {
            BusinessResult<List<Guid>> resultat = new BusinessResult<List<Guid>>();
            resultat.Value = new List<Guid>();

            BusinessResult<List<Periode>> resultatRecPeriode = PeriodeDataProvider.ChargerListePeriodeExercice(dossierId, exercice1Id);
            resultat.Merge(resultatRecPeriode);

            if (resultatRecPeriode.IsSuccess && !EnumerableHelper.IsNullOrEmpty(resultatRecPeriode.Value))
            {
                IEnumerable<Periode> resultatSituations = from p in resultatRecPeriode.Value
                                                          where p.EstSituation
                                                          select p;
                if (!EnumerableHelper.IsNullOrEmpty(resultatSituations))
                {
                    resultat.Value.AddRange(resultatSituations.Select(p => p.Id));
                }
            }

            // The second year is read only when the first step succeeded and an identifier is
            // given; its situation identifiers are appended after those of the first year.
            if (resultat.IsSuccess && !GuidHelper.IsNullOrEmpty(exercice2Id))
            {
                resultatRecPeriode = PeriodeDataProvider.ChargerListePeriodeExercice(dossierId, exercice2Id.Value);
                resultat.Merge(resultatRecPeriode);

                if (resultatRecPeriode.IsSuccess && !EnumerableHelper.IsNullOrEmpty(resultatRecPeriode.Value))
                {
                    IEnumerable<Periode> resultatSituations = from p in resultatRecPeriode.Value
                                                              where p.EstSituation
                                                              select p;
                    if (!EnumerableHelper.IsNullOrEmpty(resultatSituations))
                    {
                        resultat.Value.AddRange(resultatSituations.Select(p => p.Id));
                    }
                }
            }

            return resultat;
        }

        #endregion

        #endregion

        #region DossierEtalon

        #region Method

        /// <summary>
        /// Retourner le dossier étalon du dossier
        /// </summary>
        /// <param name="domaineId">identifiant du domaine </param>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <returns></returns>
        public BusinessResult<DossierEtalon> DonnerDossierEtalon(int domaineId, Guid dossierId)
        {
            return ServiceProviderHelper<IDossierEtalonService>.Instance.ChargerDossierEtalon(dossierId, domaineId);
        }

        #endregion

        #endregion

        #region DossierClientCollaboratif

        #region Method
        /// <summary>
        /// Récupère les informations relatives à la collaboration (valeurs saisies dans l'onglet collaboratif)
        /// </summary>
        /// <param name="entrepriseId"></param>
        /// <returns></returns>
        public BusinessResult<DossierClientCollaboratif> DonnerDossierClientCollaboratif(Guid entrepriseId)
        {
            // The second argument is passed as null.
            return ServiceProviderHelper<IDossierService>.Instance.ChargerDossierClientCollaboratif(entrepriseId, null);
        }

        #endregion
        #endregion

        #region Exercice

        #region Method

        /// <summary>
        /// Retourner le premier exercice ouvert (date de début la plus ancienne)
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        public BusinessResult<Exercice> DonnerPremierExerciceOuvert(Guid dossierId)
        {
            return ServiceProviderHelper<IExerciceService>.Instance.DonnerPremierExerciceOuvert(dossierId);
        }

        /// <summary>
        /// Retourner le dernier exercice ouvert (date de début la plus récente)
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        public BusinessResult<Exercice> DonnerDernierExerciceOuvert(Guid dossierId)
        {
            return ServiceProviderHelper<IExerciceService>.Instance.DonnerDernierExerciceOuvert(dossierId);
        }

        #endregion

        #endregion

        #region Préférence

        #region Method

        /// <summary>
        /// Retourner la liste de tout les enregistrement de la table des préférences générales
        /// </summary>
        /// <param name="dossierId">identifiant du dossier </param>
        /// <returns></returns>
        public BusinessResult<CO_PrefGenerale> ChargerSynthesePreferenceValeur(Guid dossierId)
        {  
            return ServiceProviderHelper<IPrefGeneraleService>.Instance.ChargerSynthesePreferenceValeur(dossierId);
        }
        #endregion

        #endregion

        #region Intéropérabilité

        #region Perimetre
        /// <summary>
        /// Retourner le périmètre d'un dossier
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="dossierId">identifiant du dossier</param>
        public BusinessResult<Perimetre> DonnerPerimetreDossier(int domaineId, Guid dossierId)
        {
            return ServiceProviderHelper<IPerimetreService>.Instance.LirePerimetreDossier(domaineId, dossierId);
        }

        /// <summary>
        /// Retourner le périmètre ayant l'identifiant fourni
        /// </summary>
        /// <param name="perimetreId">identifiant du périmètre</param>
        public BusinessResult<Perimetre> DonnerPerimetre(Guid perimetreId)
        {
            return ServiceProviderHelper<IPerimetreService>.Instance.LirePerimetre(perimetreId);
        }

        /// <summary>
        ///Permet de récupérer un périmètre à partir d'un dossierId
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="dossierId">identifiant du dossier</param>
        public BusinessResult<Perimetre> LirePerimetreDossier(int domaineId, Guid dossierId)
        {
            return DonnerPerimetreDossier(domaineId, dossierId);
        }

        /// <summary>
        /// Lire le périmètre d'un domaine
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        public BusinessResult<Perimetre> LirePerimetreDomaine(int domaineId)
        {
            BusinessResult<Perimetre> resultat = new BusinessResult<Perimetre>();

            BusinessResult<List<Perimetre>> resultatPerimetre = ServiceProviderHelper<IPerimetreService>.Instance.LirePerimetresDomainesEtStandards();
            resultat.Merge(resultatPerimetre);

            if (resultat.IsSuccess && !EnumerableHelper.IsNullOrEmpty(resultatPerimetre.Value))
            {
                // The first perimeter whose domain matches is returned; with none, Value is null.
                resultat.Value = resultatPerimetre.Value.FirstOrDefault(perimetre => perimetre.DomaineId == domaineId);
            }

            return resultat;
        }
        #endregion

        #endregion
    }
}
