/*
 * Builds, stores and reconciles the criteria sets that drive the accounting reports: balances,
 * general ledgers, journals, third-party follow-up, financial statements and their analytic
 * variants. Entry points choose a criteria class from a report type or a layout, create it, and
 * then hand it to a matching fill method. When a file id is known and the criteria are not flagged
 * complete, the fill methods read the account range for that file from the data provider.
 * Otherwise they fall back to the fixed ranges held in the constants. Other members serialize
 * criteria to text and back, flatten analytic selections into report fields, and overlay saved
 * criteria only where the user kept the default account range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Lanlavik.Compta.Common.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Editions.Analytiques;
using Lanlavik.Compta.ComptaGenerale.Editions.Balances;
using Lanlavik.Compta.ComptaGenerale.Editions.EtatsFinanciers;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres;
using Lanlavik.Compta.ComptaGenerale.Editions.Journaux;
using Lanlavik.Compta.ComptaGenerale.Editions.SuiviDesTiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Stateless helper; every member is static and works only on the objects passed in, so calls
    /// need no set-up and can come in any order.
    /// </summary>
    public static class CriteresEditionRules
    {
        /// <summary>
        /// Fallback bounds used when no file-specific range can be read. A general-accounting range
        /// runs from compteDebutParDefaut to compteFinParDefaut. An analytic range keeps the same
        /// end but starts at compteDebutAnalytiqueParDefaut. The third-party follow-up report uses
        /// its own start and end, and the journal report uses the code range from
        /// journauxDebutParDefaut to journauxFinParDefaut.
        /// </summary>
        private const string compteDebutParDefaut = "1000000000";
        private const string compteFinParDefaut = "7999999999";
        private const string compteDebutAnalytiqueParDefaut = "6000000000";
        private const string compteTiersDebutParDefaut = "4000000000";
        private const string compteTiersFinParDefaut = "4999999999";
        private const string journauxDebutParDefaut = "00";
        private const string journauxFinParDefaut = "ZZ";

        /// <summary>
        /// Returns the given file id when it passes the IsNullOrEmpty check, otherwise the supplied
        /// default; for example an empty Guid with default D yields D.
        /// </summary>
        public static Guid ObtenirDossierIdPourLookupParams(Guid dossierId, Guid dossierIdParDefaut)
        {
            if (!dossierId.IsNullOrEmpty())
            {
                return dossierId;
            }

            return dossierIdParDefaut;
        }

        /// <summary>
        /// Any positive id wins; zero or a negative id is replaced by the default, so passing 0
        /// with default 3 returns 3.
        /// </summary>
        public static int ObtenirDomaineIdLookupParams(int domaineId, int domaineIdParDefaut)
        {
            if (domaineId > 0)
            {
                return domaineId;
            }

            return domaineIdParDefaut;
        }

        /// <summary>
        /// The result starts out holding the default exercise id, so a caller always gets a usable
        /// Value, even when no lookup happens or the lookup fails. A lookup errors only reach the
        /// caller through the merged result state.
        /// </summary>
        public static BusinessResult<Guid> ObtenirExerciceIdLookupParams(Guid dossierId, DateTime date,
            Guid exerciceIdPardefaut, IFournisseurDonneesExercice fournisseurDonneesExercice)
        {
            var resultat = new BusinessResult<Guid>()
            {
                Value = exerciceIdPardefaut
            };

            // Pour trouver l'exercice du dossier, il faut être sûr d'avoir une dossierId non null et une date non null.
            if (!dossierId.IsNullOrEmpty() && !date.Equals(DateTime.MinValue) &&
                fournisseurDonneesExercice != null)
            {
                // The exercise is found by file and by the date falling inside it; the filter
                // carries only the file id, and the date goes in as a separate argument.
                var filtre = new FiltreExercice() { DossierId = dossierId };
                var resultatExercice = fournisseurDonneesExercice.ChargerExerciceParDate(filtre, date);

                // Merging first means a failed load marks the whole result as failed, and Value
                // then keeps the default id.
                resultat.Merge(resultatExercice);

                // A successful load that finds no exercise for that date also keeps the default
                // id, so callers cannot tell "not found" apart from "not searched" by Value alone.
                if (resultat.IsSuccess == true && resultatExercice.Value != null)
                {
                    resultat.Value = resultatExercice.Value.Id;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Fills a balance-analytic criteria object in place and does nothing when it is null.
        /// Exactly one of the two account-selection properties ends up set and the other is null.
        /// With a file id and incomplete criteria, the file's analytic-account interval is used.
        /// Otherwise a single fixed analytic range is used.
        /// </summary>
        public static void AlimenterSaisieCriteresBalanceAnalytiqueAvecValeursParDefaut(
            SaisieCriteresEditionBalanceAnalytique saisieCriteresEditionBalanceAnalytique, Guid? dossierId,
            IFournisseurDonneesEcriture fournisseurDonnees, bool estCriteresComplet)
        {
            if (saisieCriteresEditionBalanceAnalytique != null)
            {
                // Linked accounts are always switched off here, whichever branch follows.
                saisieCriteresEditionBalanceAnalytique.DoitIntegrerComptesLies = false;

                // A null file id always takes the fixed-range branch, even when estCriteresComplet
                // is false.
                if (dossierId.HasValue && !estCriteresComplet)
                {
                    saisieCriteresEditionBalanceAnalytique.CriteresEditionsSelectionCpt =
                        ObtenirCriteresSelectionCptParDefaut(dossierId.Value
                            , fournisseurDonnees, IntervalleRules.CodeInterv_11_CptesAcceptantAnalytique);
                    saisieCriteresEditionBalanceAnalytique.CriteresEditionSelectionIntervallesCpt = null;
                }
                else
                {
                    // The true flag makes the fixed range start at the analytic default instead of
                    // the general one.
                    saisieCriteresEditionBalanceAnalytique.CriteresEditionSelectionIntervallesCpt =
                        ObtenirCriteresSelectionIntervalleCptParDefaut(true); // pour l'analytique
                    saisieCriteresEditionBalanceAnalytique.CriteresEditionsSelectionCpt = null;
                }

                // Activity selection is reset to the catch-all mask on every call, whichever
                // account branch ran.
                saisieCriteresEditionBalanceAnalytique.CriteresEditionSelectionActivites =
                    ObtenirCriteresSelectionActivitesParDefaut();
            }
        }

        /// <summary>
        /// Creates the criteria class matching a report type and fills it with defaults. Because
        /// dossierId is a non-nullable Guid here, HasValue is always true in the fill methods. So
        /// estCriteresComplet alone decides between the per-file interval and the fixed range. An
        /// empty Guid still reaches the per-file path, where the lookup is skipped and the fixed
        /// bounds are used.
        /// </summary>
        public static BusinessResult<CriteresEditionBase> ObtenirCriteresParDefaut(TypeEtat typeEtat, Guid dossierId,
            IFournisseurDonneesEcriture fournisseurDonnees, bool estCriteresComplet)
        {
            var resultat = new BusinessResult<CriteresEditionBase>();

            resultat.Value = null;
            CriteresEditionBase criteres = null;
            // A report type not listed leaves criteres null, so Value stays null however the
            // result ends.
            switch (typeEtat)
            {
                case TypeEtat.BalanceAnalytique:
                    criteres = new SaisieCriteresEditionBalanceAnalytique();
                    AlimenterSaisieCriteresBalanceAnalytiqueAvecValeursParDefaut(criteres as SaisieCriteresEditionBalanceAnalytique, dossierId, fournisseurDonnees, estCriteresComplet);
                    break;
                case TypeEtat.CompteExploitationAnalytique:
                    criteres = new SaisieCriteresEditionCompteExploitationAnalytique();
                    AlimenterCriteresCompteExploitationAnalytiqueParDefaut(
                        criteres as SaisieCriteresEditionCompteExploitationAnalytique, dossierId, fournisseurDonnees, estCriteresComplet);
                    break;
                case TypeEtat.GrandLivreAnalytique:
                    criteres = new SaisieCriteresEditionGrandLivreAnalytique();
                    AlimenterCriteresGrandLivresAnalytiqueParDefaut(criteres as SaisieCriteresEditionGrandLivreAnalytique, dossierId, fournisseurDonnees, estCriteresComplet);
                    break;
                case TypeEtat.BilanSynthetique:
                case TypeEtat.BilanComparatif:
                case TypeEtat.Bilan:
                case TypeEtat.BilanDetaille:
                case TypeEtat.BilanSynthetiqueAnalytique:
                    criteres = new CriteresEditionEtatFinancier();
                    ObtenirCriteresEtatFinancierParDefaut(criteres as CriteresEditionEtatFinancier);
                    break;
                case TypeEtat.Balance:
                    criteres = new CriteresEditionBalance();
                    ObtenirCriteresBalanceParDefaut(criteres as CriteresEditionBalance, dossierId, fournisseurDonnees, estCriteresComplet);
                    break;
                case TypeEtat.GrandLivre:
                    criteres = new CriteresEditionGrandLivre();
                    ObtenirCriteresGrandLivresParDefaut(criteres as CriteresEditionGrandLivre, dossierId, fournisseurDonnees, estCriteresComplet);
                    break;
                case TypeEtat.JournalComptable:
                    criteres = new CriteresEditionJournaux();
                    ObtenirCriteresJournauxParDefaut(criteres as CriteresEditionJournaux);
                    break;
                case TypeEtat.SuiviDesTiers:
                case TypeEtat.SuiviDesTiersAGE:
                    criteres = new CriteresEditionSuiviDesTiers();
                    // The provider is cast to the richer interface the third-party defaults need.
                    // If it does not implement that interface, the cast gives null and the fixed
                    // third-party bounds are used with no reference date. Only this branch can
                    // turn the result into a failure.
                    resultat.Merge(ObtenirCriteresSuiviTiersParDefaut(criteres as CriteresEditionSuiviDesTiers, dossierId,
                        fournisseurDonnees as IFournisseurDonneesSaisieEcriture, estCriteresComplet));
                    break;
            }

            // Value is set only on success, so a failed exercise or interval load returns Value
            // null even though criteres was built.
            if (resultat.IsSuccess == true)
            {
                resultat.Value = criteres;
            }

            return resultat;
        }

        /// <summary>
        /// Same construction as the report-type overload, but keyed by layout. Layouts with no
        /// criteria class of their own fall through with criteres still null.
        /// </summary>
        public static BusinessResult<CriteresEditionBase> ObtenirCriteresParDefaut(TypeForme typeForme,
            Guid dossierId, IFournisseurDonneesEcriture fournisseurDonnees, bool estCriteresComplet)
        {
            var resultat = new BusinessResult<CriteresEditionBase>();

            resultat.Value = null;
            CriteresEditionBase criteres = null;
            switch (typeForme)
            {
                case TypeForme.BalanceAnalytique:
                    // A SaisieCriteresEditionBalanceAnalytique is created here and filled through
                    // a cast to that same type.
                    criteres = new SaisieCriteresEditionBalanceAnalytique();
                    AlimenterSaisieCriteresBalanceAnalytiqueAvecValeursParDefaut(criteres as SaisieCriteresEditionBalanceAnalytique, dossierId, fournisseurDonnees, estCriteresComplet);
                    break;
                case TypeForme.CompteExploitationAnalytique:
                    criteres = new SaisieCriteresEditionCompteExploitationAnalytique();
                    AlimenterCriteresCompteExploitationAnalytiqueParDefaut(
                        criteres as SaisieCriteresEditionCompteExploitationAnalytique, dossierId, fournisseurDonnees, estCriteresComplet);
                    break;
                case TypeForme.GrandLivreAnalytique:
                    criteres = new SaisieCriteresEditionGrandLivreAnalytique();
                    AlimenterCriteresGrandLivresAnalytiqueParDefaut(criteres as SaisieCriteresEditionGrandLivreAnalytique, dossierId, fournisseurDonnees, estCriteresComplet);
                    break;
                case TypeForme.Balance:
                    criteres = new CriteresEditionBalance();
                    ObtenirCriteresBalanceParDefaut(criteres as CriteresEditionBalance, dossierId, fournisseurDonnees, estCriteresComplet);
                    break;
                case TypeForme.Bilan:
                    criteres = new CriteresEditionEtatFinancier();
                    ObtenirCriteresEtatFinancierParDefaut(criteres as CriteresEditionEtatFinancier);
                    break;
                case TypeForme.GrandLivre:
                    criteres = new CriteresEditionGrandLivre();
                    ObtenirCriteresGrandLivresParDefaut(criteres as CriteresEditionGrandLivre, dossierId, fournisseurDonnees, estCriteresComplet);
                    break;
                case TypeForme.Journal:
                    criteres = new CriteresEditionJournaux();
                    ObtenirCriteresJournauxParDefaut(criteres as CriteresEditionJournaux);
                    break;
                case TypeForme.SuiviDesTiers:
                    criteres = new CriteresEditionSuiviDesTiers();
                    resultat.Merge(ObtenirCriteresSuiviTiersParDefaut(criteres as CriteresEditionSuiviDesTiers, dossierId,
                        fournisseurDonnees as IFournisseurDonneesSaisieEcriture, estCriteresComplet));
                    break;
                // These layouts build no criteria, so the result carries a null Value.
                case TypeForme.CompteExploitation:
                case TypeForme.Grl:
                case TypeForme.CompteResultat:
                case TypeForme.EtatAnalytique:
                    break;
            }

            // Mirrors the report-type overload: a failed third-party load hides the built object
            // and Value stays null.
            if (resultat.IsSuccess == true)
            {
                resultat.Value = criteres;
            }

            return resultat;
        }

        /// <summary>
        /// Resets all balance display options to their defaults on an existing object and does
        /// nothing when the object is null. The account selection follows the same two-branch rule
        /// as the other fill methods, using the general-accounting interval code rather than the
        /// analytic one.
        /// </summary>
        public static void ObtenirCriteresBalanceParDefaut(CriteresEditionBalance criteres, Guid? dossierId,
            IFournisseurDonneesEcriture fournisseurDonnees, bool estCriteresComplet)
        {
            if (criteres != null)
            {
                criteres.ComptesAuxiliairesDetailles = true;
                criteres.ANouveauxExclus = false;
                criteres.ProratisationDesVariations = false;
                criteres.Position = CriteresEditionPosition.Valeur;
                criteres.Visa = CriteresEditionVisa.Valeur;
                criteres.Solde = CriteresEditionSolde.Valeur;
                criteres.Mouvements = CriteresEditionMouvementes.Valeur;

                // Per-file branch: the interval list wins and the fixed-range list is cleared, so
                // consumers can test which property is non-null.
                if (dossierId.HasValue && !estCriteresComplet)
                {
                    criteres.CriteresEditionsSelectionCpt = ObtenirCriteresSelectionCptParDefaut(dossierId.Value,
                            fournisseurDonnees, IntervalleRules.CodeInterv_1_CptesDebutEtFinCptaGene);
                    criteres.CriteresEditionSelectionIntervallesCpt = null;
                }
                else
                {
                    // The false flag gives the single general range from compteDebutParDefaut to
                    // compteFinParDefaut.
                    criteres.CriteresEditionSelectionIntervallesCpt =
                        ObtenirCriteresSelectionIntervalleCptParDefaut(false); // pour la comptabilité générale
                    criteres.CriteresEditionsSelectionCpt = null;
                }
            }
        }

        /// <summary>
        /// Default activity selection: a mask of "*.*" plus unassigned activities.
        /// AlimenterMasquesCriteresEditionAnalytique later splits that mask into "*" and "*".
        /// </summary>
        private static CriteresEditionSelectionActivites ObtenirCriteresSelectionActivitesParDefaut()
        {
            var criteres = new CriteresEditionSelectionActivites()
            {
                DoitIntegrerActivitesNonAffectees = true,
                TypeSelection = CriteresEditionActivitesTypeSelection.Masque,
                Masque = "*.*"
            };            

            return criteres;
        }

        /// <summary>
        /// Overwrites every ledger option with its default and then picks the account selection.
        /// The per-file path uses the same general-accounting interval code as the balance.
        /// </summary>
        public static void ObtenirCriteresGrandLivresParDefaut(CriteresEditionGrandLivre criteres, Guid? dossierId, IFournisseurDonneesEcriture fournisseurDonnees,
            bool estCriteresComplet)
        {
            if (criteres != null)
            {
                criteres.LettrageMouvements = EtatLettrage.Tout;
                criteres.PointageMouvements = EtatPointage.Tout;
                criteres.UnSeulCompteParPage = false;
                criteres.RegroupementMensuelComptesCentralises = true;
                criteres.ComptesAuxiliairesDetailles = true;
                criteres.RegroupementParCompteCentralisateur = false;
                criteres.Solde = CriteresEditionSolde.Valeur;
                criteres.Mouvements = CriteresEditionMouvementes.EcrituresAvecMouvementSolde;
                criteres.Visa = CriteresEditionVisa.Valeur;
                criteres.LettrageComptes = EtatCompteLettrable.Tout;
                criteres.Position = CriteresEditionPosition.Valeur;
                criteres.Verrouillage = CriteresEditionVerrouilage.Tous;
                criteres.Commentaires = CriteresEditionCommentaire.Tous;
                criteres.AfficherMouvementsComptesLies = false;
                criteres.ExclureEcrituresANouveaux = false;

                // The same selection rule as the balance. Keep it in step with
                // ObtenirCriteresBalanceParDefaut, because the override methods compare against
                // whatever these fill methods produce.
                if (dossierId.HasValue && !estCriteresComplet)
                {
                    criteres.CriteresEditionsSelectionCpt = ObtenirCriteresSelectionCptParDefaut(dossierId.Value,
                            fournisseurDonnees, IntervalleRules.CodeInterv_1_CptesDebutEtFinCptaGene);
                    criteres.CriteresEditionSelectionIntervallesCpt = null;
                }
                else
                {
                    criteres.CriteresEditionSelectionIntervallesCpt =
                        ObtenirCriteresSelectionIntervalleCptParDefaut(false); // pour la comptabilité générale
                    criteres.CriteresEditionsSelectionCpt = null;
                }
            }
        }

        /// <summary>
        /// Analytic general-ledger defaults: analytic account interval or analytic fixed range,
        /// catch-all activities, sort by account, and no linked accounts.
        /// </summary>
        public static void AlimenterCriteresGrandLivresAnalytiqueParDefaut(SaisieCriteresEditionGrandLivreAnalytique criteres, Guid? dossierId, IFournisseurDonneesEcriture fournisseurDonnees,
            bool estCriteresComplet)
        {
            if (criteres != null)
            {
                if (dossierId.HasValue && !estCriteresComplet)
                {
                    criteres.CriteresEditionsSelectionCpt = ObtenirCriteresSelectionCptParDefaut(dossierId.Value,
                            fournisseurDonnees, IntervalleRules.CodeInterv_11_CptesAcceptantAnalytique);
                    criteres.CriteresEditionSelectionIntervallesCpt = null;
                }
                else
                {
                    criteres.CriteresEditionSelectionIntervallesCpt =
                        ObtenirCriteresSelectionIntervalleCptParDefaut(true); // pour l'analytique
                    criteres.CriteresEditionsSelectionCpt = null;
                }

                // Unlike the balance-analytic fill, the activity selection and flags are set after
                // the account branch, and this order makes no difference since they touch separate
                // properties.
                criteres.CriteresEditionSelectionActivites = ObtenirCriteresSelectionActivitesParDefaut();
                criteres.CriteresTri = CriteresTriGrandLivreAnalytique.Compte;
                criteres.DoitIntegrerComptesLies = false;
            }
        }

        /// <summary>
        /// Same as the analytic ledger fill minus the sort order; the analytic interval code is
        /// used for the per-file selection.
        /// </summary>
        public static void AlimenterCriteresCompteExploitationAnalytiqueParDefaut(SaisieCriteresEditionCompteExploitationAnalytique criteres, Guid? dossierId, IFournisseurDonneesEcriture fournisseurDonnees, bool estCriteresComplet)
        {
            if (criteres != null)
            {
                if (dossierId.HasValue && !estCriteresComplet)
                {
                    criteres.CriteresEditionsSelectionCpt = ObtenirCriteresSelectionCptParDefaut(dossierId.Value,
                            fournisseurDonnees, IntervalleRules.CodeInterv_11_CptesAcceptantAnalytique);
                    criteres.CriteresEditionSelectionIntervallesCpt = null;
                }
                else
                {
                    criteres.CriteresEditionSelectionIntervallesCpt =
                        ObtenirCriteresSelectionIntervalleCptParDefaut(true); // pour l'analytique
                    criteres.CriteresEditionsSelectionCpt = null;
                }

                criteres.CriteresEditionSelectionActivites = ObtenirCriteresSelectionActivitesParDefaut();
                criteres.DoitIntegrerComptesLies = false;
            }
        }

        /// <summary>
        /// Sets the journal code range and mask-based selection. An existing Journaux list is kept
        /// as it is and only a missing one is replaced with an empty list.
        /// </summary>
        public static void ObtenirCriteresJournauxParDefaut(CriteresEditionJournaux criteres)
        {
            if (criteres != null)
            {
                criteres.CodeJournalDebut = journauxDebutParDefaut;
                criteres.CodeJournalFin = journauxFinParDefaut;
                criteres.TypeSelectionJournaux = CriteresEditionTypeSelectionJx.Masque;
                criteres.UnSeulJournalParPage = false;
                criteres.UniquementEcrituresAvecCommentaires = false;

                if (criteres.Journaux == null)
                {
                    criteres.Journaux = new List<string>();
                }
            }
        }

        /// <summary>
        /// Fills third-party follow-up defaults and returns a result that carries any provider
        /// failure. Dates and account bounds are cleared first. They are then rebuilt from the
        /// file's first open exercise and its third-party account interval when both a file id and
        /// a provider exist. Otherwise they come from the fixed third-party bounds.
        /// </summary>
        public static BusinessResult ObtenirCriteresSuiviTiersParDefaut(CriteresEditionSuiviDesTiers criteres,
            Guid? dossierId, IFournisseurDonneesSaisieEcriture fournisseurDonnees, bool estCriteresComplet)
        {
            var resultat = new BusinessResult();

            if (criteres != null)
            {
                // Clearing all three dates first means a missing exercise leaves them null rather
                // than keeping stale values.
                criteres.DateDebut = null;
                criteres.DateFin = null;
                criteres.DateReference = null;

                // Both a file id and a provider are needed; a null provider skips the exercise
                // lookup entirely.
                if (!dossierId.IsNullOrEmpty() && fournisseurDonnees != null)
                {
                    var resultatExercice = fournisseurDonnees.ChargerPremierExerciceOuvert(dossierId.Value);

                    resultat.Merge(resultatExercice);

                    if (resultat.IsSuccess == true && resultatExercice.Value != null)
                    {
                        // The reference date is the earlier of the exercise end and today. An
                        // exercise that has already ended uses its end date, and one still running
                        // is capped at today.
                        criteres.DateReference = resultatExercice.Value.DtFin <= DateTime.Today
                            ? resultatExercice.Value.DtFin
                            : DateTime.Today;
                    }
                }

                criteres.Periodicite = 30;
                criteres.CompteDebut = string.Empty;
                criteres.CompteFin = string.Empty;
                criteres.MouvementsAvecEcheanceSeulement = false;
                criteres.UneClasseParPage = false;
                criteres.ExclureMouvementsReglementNonLettres = false;

                //On affecte les comptes de début et de fin des comptes de tiers
                if (!dossierId.IsNullOrEmpty() && fournisseurDonnees != null)
                {
                    // Incomplete criteria get a selection object, with fallback to the general
                    // fixed bounds inside ObtenirCriteresSelectionCptParDefaut. CompteDebut and
                    // CompteFin then stay empty strings.
                    if (!estCriteresComplet)
                    {
                        criteres.CriteresEditionsSelectionCpt = ObtenirCriteresSelectionCptParDefaut(dossierId.Value,
                            fournisseurDonnees, IntervalleRules.CodeInterv_5_ComptesDeTiers);
                    }
                    else
                    {
                        // Complete criteria copy the interval straight into CompteDebut and
                        // CompteFin instead. On failure or with no list, both stay empty and
                        // CriteresEditionsSelectionCpt keeps whatever value it had.
                        var resultatIntervalle =
                            fournisseurDonnees.DonnerIntervalle(dossierId.Value,
                                IntervalleRules.CodeInterv_5_ComptesDeTiers);

                        resultat.Merge(resultatIntervalle);

                        // The check reads the merged result, so an earlier exercise-load failure
                        // also blocks this copy.
                        if (resultat.IsSuccess == true && resultatIntervalle.Value != null &&
                            resultatIntervalle.Value.ListeIntervalle != null)
                        {
                            string compteDebut;
                            string compteFin;
                            IntervalleRules.ObtenirCptDebutCptFinListeInterv(resultatIntervalle.Value.ListeIntervalle,
                                out compteDebut, out compteFin);
                            criteres.CompteDebut = compteDebut;
                            criteres.CompteFin = compteFin;
                            criteres.CriteresEditionsSelectionCpt = null;
                        }
                    }
                }
                else
                {
                    // No file or provider: the fixed third-party bounds apply, and the selection
                    // object is cleared so only CompteDebut and CompteFin describe the range.
                    criteres.CompteDebut = compteTiersDebutParDefaut;
                    criteres.CompteFin = compteTiersFinParDefaut;
                    criteres.CriteresEditionsSelectionCpt = null;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Financial-statement defaults need no provider or file: a summary edition that shows
        /// account numbers and auxiliary detail but skips accounts with no movements.
        /// </summary>
        public static void ObtenirCriteresEtatFinancierParDefaut(CriteresEditionEtatFinancier criteres)
        {
            if (criteres != null)
            {
                criteres.ProratisationDesVariations = false;
                criteres.EstEditionDetaillee = false;
                criteres.AfficherNoCompteDetail = true;
                criteres.DetaillerComptesNonMouvementes = false;
                criteres.DetaillerCompteAuxiliaire = true;
            }
        }

        /// <summary>
        /// Builds an interval-type selection with an empty list. The bounds come from the file's
        /// interval for codeIntervalle when that load succeeds. A failed load is not reported to
        /// the caller. Each bound that comes back blank or whitespace is replaced on its own by the
        /// general fixed bound, so a file giving only a start keeps that start and gets
        /// compteFinParDefaut as its end.
        /// </summary>
        private static CriteresEditionSelectionComptes ObtenirCriteresSelectionCptParDefaut(Guid dossierId,
            IFournisseurDonneesEcriture fournisseurDonnees, short codeIntervalle)
        {
            var criteres = new CriteresEditionSelectionComptes()
            {
                TypeSelection = CriteresEditionTypeSelection.Intervalle,
                Comptes = new List<string>()
            };

            var compteDebut = string.Empty;
            var compteFin = string.Empty;

            // An empty file id or a null provider skips the load, and both fixed bounds are used.
            if (!dossierId.IsNullOrEmpty() && fournisseurDonnees != null)
            {
                var resultatIntervalle = fournisseurDonnees.DonnerIntervalle(dossierId, codeIntervalle);

                // A failed load or a null list leaves the locals empty, so both fallbacks below
                // apply.
                if (resultatIntervalle.IsSuccess && resultatIntervalle.Value != null &&
                    resultatIntervalle.Value.ListeIntervalle != null)
                {
                    IntervalleRules.ObtenirCptDebutCptFinListeInterv(resultatIntervalle.Value.ListeIntervalle,
                        out compteDebut, out compteFin);
                    criteres.CompteDebut = compteDebut;
                    criteres.CompteFin = compteFin;
                }
            }

            // The checks read the locals rather than the object, which catches both "never loaded"
            // and "loaded as blank".
            if (string.IsNullOrWhiteSpace(compteDebut))
            {
                criteres.CompteDebut = compteDebutParDefaut;
            }

            if (string.IsNullOrWhiteSpace(compteFin))
            {
                criteres.CompteFin = compteFinParDefaut;
            }

            return criteres;
        }

        /// <summary>
        /// Always returns a list holding exactly one range. Its end is compteFinParDefaut, and its
        /// start depends on the flag. Ordre is left at whatever the IntervalleDetail constructor
        /// sets, and the override comparison depends on that.
        /// </summary>
        private static CriteresEditionSelectionIntervallesComptes ObtenirCriteresSelectionIntervalleCptParDefaut(
            bool estPourAnalytique)
        {
            var criteres = new CriteresEditionSelectionIntervallesComptes()
            {
                IntervallesDetail = new List<IntervalleDetail>()
            };

            var detail = new IntervalleDetail() { CompteFin = compteFinParDefaut };
            detail.CompteDebut = estPourAnalytique ? compteDebutAnalytiqueParDefaut : compteDebutParDefaut;

            criteres.IntervallesDetail.Add(detail);

            return criteres;
        }

        /// <summary>
        /// Flattens an account selection into analytic report fields. An interval copies the
        /// bounds. A list stores its count and a semicolon-joined string, so ["401","411"] gives
        /// NbCpteSelectionnes 2 and "401;411". Any other selection type, a null list or a null
        /// argument leaves the target unchanged.
        /// </summary>
        public static void AlimenterCriteresEditionAnalytiqueAvecCriteresEditionSelectionComptes(
            CriteresEditionAnalytique criteresEditionAnalytique,
            CriteresEditionSelectionComptes criteresEditionSelectionComptes)
        {
            if (criteresEditionAnalytique != null && criteresEditionSelectionComptes != null)
            {
                if (criteresEditionSelectionComptes.TypeSelection == CriteresEditionTypeSelection.Intervalle)
                {
                    criteresEditionAnalytique.CompteDebut = criteresEditionSelectionComptes.CompteDebut;
                    criteresEditionAnalytique.CompteFin = criteresEditionSelectionComptes.CompteFin;
                }
                else if (criteresEditionSelectionComptes.TypeSelection == CriteresEditionTypeSelection.Liste &&
                         criteresEditionSelectionComptes.Comptes != null)
                {
                    criteresEditionAnalytique.NbCpteSelectionnes = criteresEditionSelectionComptes.Comptes.Count;
                    criteresEditionAnalytique.SelectionComptes = string.Join(";", criteresEditionSelectionComptes.Comptes);
                }
            }
        }

        /// <summary>
        /// Flattens an activity selection into analytic report fields. The mask form goes through
        /// AlimenterMasquesCriteresEditionAnalytique, and the list form gives a semicolon-joined
        /// string and a count. The unassigned-activities flag is written whatever the selection
        /// type. The target must be non-null whenever the source is.
        /// </summary>
        public static void AlimenterCriteresEditionAnalytiqueAvecCriteresEditionSelectionActivites(
            CriteresEditionAnalytique criteresEditionAnalytique,
            CriteresEditionSelectionActivites criteresEditionSelectionActivites)
        {
            if (criteresEditionSelectionActivites != null)
            {
                if (criteresEditionSelectionActivites.TypeSelection == CriteresEditionActivitesTypeSelection.Masque &&
                    criteresEditionSelectionActivites.Masque != null)
                {
                    AlimenterMasquesCriteresEditionAnalytique(criteresEditionAnalytique,
                        criteresEditionSelectionActivites);
                }
                else if (criteresEditionSelectionActivites.TypeSelection == CriteresEditionActivitesTypeSelection.Liste &&
                         criteresEditionSelectionActivites.ListeActivite != null)
                {
                    // Three activities A, B and C give SelectionActivites "A;B;C" and
                    // NbActiSelectionnees 3.
                    criteresEditionAnalytique.SelectionActivites = string.Join(";",
                        criteresEditionSelectionActivites.ListeActivite);
                    criteresEditionAnalytique.NbActiSelectionnees = criteresEditionSelectionActivites.ListeActivite?.Count ?? 0;
                }

                // Any value other than false maps to 1, so only an explicit false gives 0.
                criteresEditionAnalytique.ActiNonAffectees = criteresEditionSelectionActivites.DoitIntegrerActivitesNonAffectees != false
                    ? 1
                    : 0;
            }
        }

        /// <summary>
        /// Splits the mask on dots: "*.*" gives MasqueActi "*" and MasqueDecoupe "*", and "A.B.C"
        /// keeps only "A" and "B". A mask with no dot sets only MasqueActi and leaves MasqueDecoupe
        /// unchanged.
        /// </summary>
        private static void AlimenterMasquesCriteresEditionAnalytique(CriteresEditionAnalytique criteresEditionAnalytique, CriteresEditionSelectionActivites criteresEditionSelectionActivites)
        {
            if (criteresEditionSelectionActivites.Masque.Contains("."))
            {
                var masques = criteresEditionSelectionActivites.Masque.Split('.');
                criteresEditionAnalytique.MasqueActi = masques[0];
                criteresEditionAnalytique.MasqueDecoupe = masques[1];
            }
            else
            {
                criteresEditionAnalytique.MasqueActi = criteresEditionSelectionActivites.Masque;
            }
        }

        /// <summary>
        /// Inverse of SerialiserCriteres. The report type picks the concrete class to deserialize
        /// into, so the text must have been written from the class that type maps to. Blank text or
        /// an unlisted type returns null.
        /// </summary>
        public static CriteresEditionBase DeserialiserCriteres(string criteres, TypeEtat typeEtat)
        {
            var resultat = default(CriteresEditionBase);

            if (!string.IsNullOrWhiteSpace(criteres))
            {
                switch (typeEtat)
                {
                    case TypeEtat.BalanceAnalytique:
                        resultat = Lanlavik.Compta.Common.Serialization.SerializeHelper.Deserialize<SaisieCriteresEditionBalanceAnalytique>(criteres);
                        break;
                    case TypeEtat.CompteExploitationAnalytique:
                        resultat = Lanlavik.Compta.Common.Serialization.SerializeHelper.Deserialize<SaisieCriteresEditionCompteExploitationAnalytique>(criteres);
                        break;
                    case TypeEtat.GrandLivreAnalytique:
                        resultat = Lanlavik.Compta.Common.Serialization.SerializeHelper.Deserialize<SaisieCriteresEditionGrandLivreAnalytique>(criteres);
                        break;
                    case TypeEtat.BilanSynthetique:
                    case TypeEtat.BilanComparatif:
                    case TypeEtat.Bilan:
                    case TypeEtat.BilanDetaille:
                    case TypeEtat.BilanSynthetiqueAnalytique:
                        resultat = Lanlavik.Compta.Common.Serialization.SerializeHelper.Deserialize<CriteresEditionEtatFinancier>(criteres);
                        break;
                    case TypeEtat.Balance:
                        resultat = Lanlavik.Compta.Common.Serialization.SerializeHelper.Deserialize<CriteresEditionBalance>(criteres);
                        break;
                    case TypeEtat.GrandLivre:
                        resultat = Lanlavik.Compta.Common.Serialization.SerializeHelper.Deserialize<CriteresEditionGrandLivre>(criteres);
                        break;
                    case TypeEtat.JournalComptable:
                        resultat = Lanlavik.Compta.Common.Serialization.SerializeHelper.Deserialize<CriteresEditionJournaux>(criteres);
                        break;
                    case TypeEtat.SuiviDesTiers:
                    case TypeEtat.SuiviDesTiersAGE:
                        resultat = Lanlavik.Compta.Common.Serialization.SerializeHelper.Deserialize<CriteresEditionSuiviDesTiers>(criteres);
                        break;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Null criteria give an empty string, which DeserialiserCriteres in turn reads back as
        /// null.
        /// </summary>
        public static string SerialiserCriteres(CriteresEditionBase criteres)
        {
            string resultat = string.Empty;

            if (criteres != null)
            {
                resultat = Lanlavik.Compta.Common.Serialization.SerializeHelper.Serialize(criteres);
            }

            return resultat;
        }

        /// <summary>
        /// Overlays saved criteria on current ones for the layouts that support it, changing
        /// criteres in place. Only the third-party layout can report a failure; all other listed
        /// layouts return a successful empty result and leave criteres untouched.
        /// </summary>
        public static BusinessResult SurchargerCriteresFormes(CriteresEditionBase criteres,
            CriteresEditionBase criteresSurcharge, TypeForme typeForme, Guid? dossierId, IFournisseurDonneesSaisieEcriture fournisseurEcriture)
        {
            var resultat = new BusinessResult();

            switch (typeForme)
            {
                case TypeForme.BalanceAnalytique:
                    SurchargerCriteresBalanceAnalytique(criteres, criteresSurcharge, dossierId, fournisseurEcriture);
                    break;
                case TypeForme.Balance:
                    SurchargerCriteresBalance(criteres, criteresSurcharge, dossierId, fournisseurEcriture);
                    break;
                case TypeForme.GrandLivre:
                    SurchargerCriteresGrandLivre(criteres, criteresSurcharge, dossierId, fournisseurEcriture);
                    break;
                case TypeForme.SuiviDesTiers:
                    resultat.Merge(SurchargerCriteresSuiviDesTiers(criteres, criteresSurcharge, dossierId, fournisseurEcriture));
                    break;
                case TypeForme.GrandLivreAnalytique:
                    SurchargerCriteresGrandLivreAnalytique(criteres, criteresSurcharge, dossierId, fournisseurEcriture);
                    break;
                case TypeForme.CompteExploitationAnalytique:
                case TypeForme.Grl:
                case TypeForme.Bilan:
                case TypeForme.CompteResultat:
                case TypeForme.EtatAnalytique:
                case TypeForme.CompteExploitation:
                    break;
            }

            return resultat;
        }

        /// <summary>
        /// Replaces the account selection only when the current fixed-range list still equals the
        /// default one. It rebuilds that default with estCriteresComplet true, which always yields
        /// the single analytic fixed range and needs no provider. A range the user has changed is
        /// kept, and both selection properties are taken from the override together.
        /// </summary>
        private static void SurchargerCriteresBalanceAnalytique(CriteresEditionBase criteres, CriteresEditionBase criteresSurcharge,
            Guid? dossierId, IFournisseurDonneesSaisieEcriture fournisseurEcriture)
        {
            var typedCriteres = criteres as SaisieCriteresEditionBalanceAnalytique;

            if (typedCriteres != null)
            {
                var typedCriteresSurchage = criteresSurcharge as SaisieCriteresEditionBalanceAnalytique;

                if (typedCriteresSurchage != null)
                {
                    var saisieCriteresASComparer = new SaisieCriteresEditionBalanceAnalytique();

                    AlimenterSaisieCriteresBalanceAnalytiqueAvecValeursParDefaut(saisieCriteresASComparer,
                        dossierId, fournisseurEcriture, estCriteresComplet: true);

                    // When both lists are null, they count as equal, so criteria that use only the
                    // per-file selection still take the override.
                    if (SontEgauxCriteresEditionSelectionIntervallesCpt(typedCriteres.CriteresEditionSelectionIntervallesCpt,
                        saisieCriteresASComparer.CriteresEditionSelectionIntervallesCpt))
                    {
                        typedCriteres.CriteresEditionSelectionIntervallesCpt = typedCriteresSurchage.CriteresEditionSelectionIntervallesCpt;
                        typedCriteres.CriteresEditionsSelectionCpt = typedCriteresSurchage.CriteresEditionsSelectionCpt;
                    }
                }
            }
        }

        /// <summary>
        /// Same overlay rule as the balance-analytic version, with the default rebuilt through the
        /// analytic ledger fill.
        /// </summary>
        private static void SurchargerCriteresGrandLivreAnalytique(CriteresEditionBase criteres,
            CriteresEditionBase criteresSurcharge, Guid? dossierId, IFournisseurDonneesSaisieEcriture fournisseurEcriture)
        {
            var typedCriteres = criteres as SaisieCriteresEditionGrandLivreAnalytique;
            var typedCriteresSurchage = criteresSurcharge as SaisieCriteresEditionGrandLivreAnalytique;
            if (typedCriteres != null && typedCriteresSurchage != null)
            {
                var saisieCriteresASComparer = new SaisieCriteresEditionGrandLivreAnalytique();
                AlimenterCriteresGrandLivresAnalytiqueParDefaut(saisieCriteresASComparer, dossierId,
                    fournisseurEcriture, true);

                if (SontEgauxCriteresEditionSelectionIntervallesCpt(
                    typedCriteres.CriteresEditionSelectionIntervallesCpt,
                    saisieCriteresASComparer.CriteresEditionSelectionIntervallesCpt))
                {
                    typedCriteres.CriteresEditionSelectionIntervallesCpt =
                        typedCriteresSurchage.CriteresEditionSelectionIntervallesCpt;
                    typedCriteres.CriteresEditionsSelectionCpt = typedCriteresSurchage.CriteresEditionsSelectionCpt;
                }
            }
        }

        /// <summary>
        /// General balance overlay: the reference default is the single general fixed range from
        /// the complete-criteria branch of ObtenirCriteresBalanceParDefaut.
        /// </summary>
        private static void SurchargerCriteresBalance(CriteresEditionBase criteres, CriteresEditionBase criteresSurcharge,
            Guid? dossierId, IFournisseurDonneesSaisieEcriture fournisseurEcriture)
        {
            var typedCriteres = criteres as CriteresEditionBalance;
            var typedCriteresSurchage = criteresSurcharge as CriteresEditionBalance;

            if (typedCriteres != null && typedCriteresSurchage != null)
            {
                var saisieCriteresASComparer = new CriteresEditionBalance();
                ObtenirCriteresBalanceParDefaut(saisieCriteresASComparer, dossierId, fournisseurEcriture, true);

                if (SontEgauxCriteresEditionSelectionIntervallesCpt(typedCriteres.CriteresEditionSelectionIntervallesCpt,
                    saisieCriteresASComparer.CriteresEditionSelectionIntervallesCpt))
                {
                    typedCriteres.CriteresEditionSelectionIntervallesCpt = typedCriteresSurchage.CriteresEditionSelectionIntervallesCpt;
                    typedCriteres.CriteresEditionsSelectionCpt = typedCriteresSurchage.CriteresEditionsSelectionCpt;
                }
            }
        }

        /// <summary>
        /// General ledger overlay, with the same reference-range rule as the balance.
        /// </summary>
        private static void SurchargerCriteresGrandLivre(CriteresEditionBase criteres, CriteresEditionBase criteresSurcharge,
            Guid? dossierId, IFournisseurDonneesSaisieEcriture fournisseurEcriture)
        {
            var typedCriteres = criteres as CriteresEditionGrandLivre;
            var typedCriteresSurchage = criteresSurcharge as CriteresEditionGrandLivre;

            if (typedCriteres != null && typedCriteresSurchage != null)
            {
                var saisieCriteresASComparer = new CriteresEditionGrandLivre();
                ObtenirCriteresGrandLivresParDefaut(saisieCriteresASComparer, dossierId, fournisseurEcriture, true);

                if (SontEgauxCriteresEditionSelectionIntervallesCpt(typedCriteres.CriteresEditionSelectionIntervallesCpt,
                    saisieCriteresASComparer.CriteresEditionSelectionIntervallesCpt))
                {
                    typedCriteres.CriteresEditionSelectionIntervallesCpt =
                        typedCriteresSurchage.CriteresEditionSelectionIntervallesCpt;
                    typedCriteres.CriteresEditionsSelectionCpt = typedCriteresSurchage.CriteresEditionsSelectionCpt;
                }
            }
        }

        /// <summary>
        /// Third-party overlay: compares the current CompteDebut and CompteFin, ignoring case, with
        /// freshly built complete defaults. When they match, it takes the override's bounds and
        /// selection object. Provider failures from rebuilding the defaults are passed back.
        /// </summary>
        private static BusinessResult SurchargerCriteresSuiviDesTiers(CriteresEditionBase criteres, CriteresEditionBase criteresSurcharge,
            Guid? dossierId, IFournisseurDonneesSaisieEcriture fournisseurEcriture)
        {
            var resultat = new BusinessResult();
            var typedCriteres = criteres as CriteresEditionSuiviDesTiers;
            var typedCriteresSurchage = criteresSurcharge as CriteresEditionSuiviDesTiers;

            if (typedCriteres != null && typedCriteresSurchage != null)
            {
                var saisieCriteresASComparer = new CriteresEditionSuiviDesTiers();
                // With a file and provider, the reference bounds are the file's third-party
                // interval; otherwise they are the fixed third-party bounds. If the interval load
                // fails, both are empty strings.
                resultat.Merge(ObtenirCriteresSuiviTiersParDefaut(saisieCriteresASComparer, dossierId, fournisseurEcriture, true));

                if (typedCriteres.CompteDebut.EqualsIgnoreCase(saisieCriteresASComparer.CompteDebut) &&
                    typedCriteres.CompteFin.EqualsIgnoreCase(saisieCriteresASComparer.CompteFin))
                {
                    typedCriteres.CompteDebut = typedCriteresSurchage.CompteDebut;
                    typedCriteres.CompteFin = typedCriteresSurchage.CompteFin;
                    typedCriteres.CriteresEditionsSelectionCpt = typedCriteresSurchage.CriteresEditionsSelectionCpt;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Compare deux objets de type CriteresEditionSelectionIntervallesComptes
        /// même taille de liste de range
        /// </summary>
        private static bool SontEgauxCriteresEditionSelectionIntervallesCpt(
            CriteresEditionSelectionIntervallesComptes intervalleCpt1, CriteresEditionSelectionIntervallesComptes intervalleCpt2)
        {
            // Two null containers count as equal, and one null and one not count as different.
            if (intervalleCpt1 == null && intervalleCpt2 == null)
            {
                return true;
            }

            if ((intervalleCpt1 == null && intervalleCpt2 != null) || (intervalleCpt1 != null && intervalleCpt2 == null))
            {
                return false;
            }

            // Null and empty detail lists are treated alike, so a null list equals an empty one.
            if (intervalleCpt1.IntervallesDetail.IsNullOrEmpty() && intervalleCpt2.IntervallesDetail.IsNullOrEmpty())
            {
                return true; // comme les deux listes sont vides considérées comme égale
            }

            if ((intervalleCpt1.IntervallesDetail.IsNullOrEmpty() && !intervalleCpt2.IntervallesDetail.IsNullOrEmpty()) ||
                (!intervalleCpt1.IntervallesDetail.IsNullOrEmpty() && intervalleCpt2.IntervallesDetail.IsNullOrEmpty()) ||
                intervalleCpt1.IntervallesDetail.Count != intervalleCpt2.IntervallesDetail.Count)
            {
                return false;
            }

            // Compared item by item in order, so the same ranges in a different order count as
            // different. Ordre and both bounds must match exactly, case included, and a null
            // CompteDebut in the first list would throw.
            for (int i = 0; i < intervalleCpt1.IntervallesDetail.Count; i++)
            {
                if (intervalleCpt1.IntervallesDetail[i].Ordre != intervalleCpt2.IntervallesDetail[i].Ordre ||
                    !intervalleCpt1.IntervallesDetail[i].CompteDebut.Equals(
                        intervalleCpt2.IntervallesDetail[i].CompteDebut) ||
                    !intervalleCpt1.IntervallesDetail[i].CompteFin.Equals(intervalleCpt2.IntervallesDetail[i].CompteFin))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// met à jour le type de critères en fonction de la forme choisie et alimente les critères  par défaut associés
        /// à la forme choisie
        /// </summary>
        public static CriteresEditionBase ModifierTypeCriteres(CriteresEditionBase criteres, TypeForme typeForme,
            Guid? dossierId, IFournisseurDonneesSaisieEcriture fournisseurEcriture)
        {
            // For the five listed layouts, the incoming criteres is discarded and a freshly filled
            // object is returned. It always uses the incomplete path, so with a file id the
            // per-file interval is loaded. Any failure from the third-party defaults is dropped
            // here.
            CriteresEditionBase resultat;
            switch (typeForme)
            {
                case TypeForme.Balance:
                    {
                        resultat = new CriteresEditionBalance();
                        ObtenirCriteresBalanceParDefaut(resultat as CriteresEditionBalance, dossierId,
                            fournisseurEcriture, false);
                        break;
                    }
                case TypeForme.GrandLivre:
                    {
                        resultat = new CriteresEditionGrandLivre();
                        ObtenirCriteresGrandLivresParDefaut(resultat as CriteresEditionGrandLivre, dossierId,
                            fournisseurEcriture, false);
                        break;
                    }
                case TypeForme.Journal:
                    {
                        resultat = new CriteresEditionJournaux();
                        ObtenirCriteresJournauxParDefaut(resultat as CriteresEditionJournaux);
                        break;
                    }
                case TypeForme.SuiviDesTiers:
                    {
                        resultat = new CriteresEditionSuiviDesTiers();
                        ObtenirCriteresSuiviTiersParDefaut(resultat as CriteresEditionSuiviDesTiers, dossierId,
                            fournisseurEcriture, false);
                        break;
                    }
                case TypeForme.GrandLivreAnalytique:
                    {
                        resultat = new SaisieCriteresEditionGrandLivreAnalytique();
                        AlimenterCriteresGrandLivresAnalytiqueParDefaut(resultat as SaisieCriteresEditionGrandLivreAnalytique,
                            dossierId, fournisseurEcriture, false);
                        break;
                    }
                // Layouts without a case, including both analytic balance layouts, return the
                // caller's own object, not a copy.
                default:
                    resultat = criteres;
                    break;
            }

            return resultat;
        }

        /// <summary>
        /// détermine à partir des critères d'édition si on a demandé une édition détaillée du compte de résultat
        /// </summary>
        public static bool DeterminerSiEditionDetaillee(CriteresEditionBase criteres)
        {
            // Returns false when the criteria type has no EstEditionDetaillee property or its
            // value is null. Among the types shown, only CriteresEditionEtatFinancier sets that
            // property, and its default is false.
            var resultat = false;

            var valeurTrouvee = DeterminerValeurCritere(criteres, "EstEditionDetaillee");

            if (valeurTrouvee != null)
            {
                // The cast assumes the property holds a bool; a property of that name with another
                // type would throw here.
                resultat = (bool)valeurTrouvee;
            }

            return resultat;
        }

        /// <summary>
        /// cherche la propriété recherchée dans les critères d'édition, et renvoi la valeur de la propriété.
        /// renvoi la valeur null si la propriété n'est pas présente dans les critères d'édition
        /// </summary>
        public static object DeterminerValeurCritere(CriteresEditionBase criteres, string proprieteRecherchee)
        {
            object resultat = null;

            // Reads the public properties of the runtime type, so members of derived classes are
            // found. A null criteres throws here, since GetType is called on it.
            var proprietesCriteres = criteres.GetType().GetProperties();
            if (proprietesCriteres != null)
            {
                foreach (var proprietesCritere in proprietesCriteres)
                {
                    // The name match is ordinal and case-sensitive, and the first match wins; a
                    // missing name returns null, just like a property whose value is null.
                    if (String.Equals(proprietesCritere.Name, proprieteRecherchee))
                    {
                        resultat = proprietesCritere.GetValue(criteres);
                        break;
                    }
                }
            }

            return resultat;
        }
    }
}
