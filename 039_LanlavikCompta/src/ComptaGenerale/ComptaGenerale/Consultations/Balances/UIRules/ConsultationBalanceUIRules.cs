/*
 * Static rules behind the balance consultation screen. They load the earlier comments of an
 * account or revision branch for a comment modal, add each account's amounts into sub-total rows,
 * blank zero sub-totals, filter comments by revision criteria, and choose a balance colour and a
 * variation font style. Sub-totals need a call order: InitialiserListeSsTotaux first builds the
 * caller-owned lookup of intervals by first digit and appends one total row per interval.
 * CalculerSsTotaux then adds each account into the matching rows, and AfficherSsTotNull tidies
 * each row. Comment loading works on a copy of the caller's CommentairesCompteUI, so the caller's
 * object keeps its own period and list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Parametrages;
using Lanlavik.Compta.Common;
using System.Windows.Media;
using System.Windows;

using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using static Lanlavik.Compta.Common.IdentifiantsFonctionnalites;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.UIRules
{
    /// <summary>
    /// The class holds no fields; any state between calls lives in the dictionary and lists the
    /// caller passes in, which several methods read and fill in place.
    /// </summary>
    public static class ConsultationBalanceUIRules
    {
        #region Méthodes publiques

        /// <summary>
        /// Returns a result whose Value holds the modal parameters only when a comment list was
        /// loaded. The steps are: copy the input, resolve the period on the copy, then load
        /// comments either by account through ICommentaireService or by branch through
        /// IRevisionService. Which one runs depends on EstAppelDepuisEcranRevision. A failure from
        /// any step stops the method and is returned as is.
        /// </summary>
        public static BusinessResult<ParamCommentaireModale> ChargementViewCommentairePrec(IFournisseurCommentairesCompteUI fournisseurDonnees, CommentairesCompteUI commentaireCompteUI, bool estCommentaireExercice, PeriodeTravail periodeTravailPMoins1, ContentControlFormatState ctrlCmtFormatState, Guid dossierId)
        {
            // The wait status is switched on before any work; the finally block switches it off on
            // every path, including the early returns and exceptions.
            Wait.EnableWaitStatus();
            try
            {
                BusinessResult<ParamCommentaireModale> resultat = new BusinessResult<ParamCommentaireModale>();

                // The copy carries no PeriodeId and a fresh empty ListeCommentaire, so everything
                // this method fills in lands on the copy and never on the caller's object.
                CommentairesCompteUI commentaireCompteUIDansService = ValoriserCommentairesCompteUI(commentaireCompteUI);
                // Both objects are passed on purpose: the exercise id is read from the caller's
                // object, while the resolved PeriodeId is written to the copy.
                resultat.Merge(ValoriserPeriodeId(fournisseurDonnees, commentaireCompteUI, estCommentaireExercice, periodeTravailPMoins1, dossierId, commentaireCompteUIDansService));

                // The period lookup failed, so no comment service is called; the errors merged
                // into resultat go back to the caller.
                if (!resultat.IsSuccess)
                {
                    return resultat;
                }

                BusinessResult<List<CompteCommentairePeriode>> resultatCommentaire = null;
                // The expected comment type depends only on EstPrest, for both the account path
                // and the revision path.
                TypeCommentaireAttendu typeCommentaireAttendu = DonnerTypeCommentaireAttendu(commentaireCompteUI.EstPrest);

                // This test reads PeriodeId from the copy that was just set, as the loads below do.
                if (!commentaireCompteUIDansService.PeriodeId.IsNullOrEmpty())
                {
                    // Outside the revision screen, comments are looked up per account, so a
                    // missing CompteId skips the load and leaves resultatCommentaire null.
                    if (!commentaireCompteUI.EstAppelDepuisEcranRevision)
                    {
                        if (!commentaireCompteUI.CompteId.IsNullOrEmpty())
                        {
                            // GetValueOrDefault cannot fall back here because CompteId was just
                            // checked. The period id comes from the copy, where ValoriserPeriodeId
                            // stored it.
                            resultatCommentaire = Lanlavik.ServiceModel.ServiceProviderHelper<ICommentaireService>.Instance.ChargerListeCompteCommentairePeriode(dossierId, commentaireCompteUIDansService.PeriodeId, commentaireCompteUI.CompteId.GetValueOrDefault(), typeCommentaireAttendu);
                            resultat.Merge(resultatCommentaire);
                        }
                    }
                    else
                    {
                        // On the revision screen the account id is not used; the branch on the
                        // copy drives the load, and the returned list is never null.
                        resultatCommentaire = ChargerCommentaireRevision(dossierId, commentaireCompteUIDansService, typeCommentaireAttendu);
                        resultat.Merge(resultatCommentaire);
                    }


                }

                // A failed comment load is returned before any modal parameters are built, so the
                // caller never gets a half-filled modal.
                if (!resultat.IsSuccess)
                {
                    return resultat;
                }

                // resultatCommentaire stays null when no period id was resolved or when the
                // account path had no CompteId; in that case Value is left unassigned even though
                // the result may be successful.
                if (resultatCommentaire != null)
                {
                    // The loaded comments are appended to the copy's empty list, and the copy
                    // becomes the previous-comments object shown by the modal.
                    commentaireCompteUIDansService.ListeCommentaire.AddRange(resultatCommentaire.Value);
                    ParamCommentaireModale paramCommentaireModale = new ParamCommentaireModale()
                    {
                        CommentairesCompteUIPrecedent = commentaireCompteUIDansService,
                        CtrlComtFormatState = ctrlCmtFormatState,
                    };
                    resultat.Value = paramCommentaireModale;
                }
                return resultat;
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Writes a period id onto the last parameter only when the lookup succeeded and returned a
        /// period. On failure or a null period the id stays as it was, and the merged errors tell
        /// the caller why. Exercise comments use the exercise's period outside any situation; other
        /// comments use the previous working period.
        /// </summary>
        private static BusinessResult ValoriserPeriodeId(IFournisseurCommentairesCompteUI fournisseurDonnees, CommentairesCompteUI commentaireCompteUI, bool estCommentaireExercice, PeriodeTravail periodeTravailPMoins1, Guid dossierId, CommentairesCompteUI commentairesCompteUI)
        {
            BusinessResult resultat = new BusinessResult();
            if (estCommentaireExercice)
            {
                // The exercise id is read from commentaireCompteUI, the caller's object, because
                // the copy is only the target of the write.
                BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Periode> resultatPeriode = fournisseurDonnees.ChargerPeriodeExerciceHorsSituation(dossierId, commentaireCompteUI.ExerciceId);
                resultat.Merge(resultatPeriode);
                if (resultat.IsSuccess && resultatPeriode.Value != null)
                {
                    commentairesCompteUI.PeriodeId = resultatPeriode.Value.Id;
                }
            }
            else
            {
                // DonnerPeriodePMoins picks how the previous period is found; its fallback still
                // returns a period, so this branch writes an id even when no previous period
                // exists.
                BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Periode> resultatPeriode = DonnerPeriodePMoins(fournisseurDonnees, periodeTravailPMoins1, dossierId);
                resultat.Merge(resultatPeriode);

                if (resultat.IsSuccess && resultatPeriode.Value != null)
                {
                    commentairesCompteUI.PeriodeId = resultatPeriode.Value.Id;
                }
            }
            return resultat;
        }

        /// <summary>
        /// Finds the previous period by trying three sources in order. A known PeriodeId is loaded
        /// by id; failing that, the DateFin loads by end date. With neither, or with no previous
        /// period at all, a blank period is built locally with no service call.
        /// </summary>
        private static BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Periode> DonnerPeriodePMoins(IFournisseurCommentairesCompteUI fournisseurDonnees, PeriodeTravail periodeTravailPMoins1, Guid dossierId)
        {
            BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Periode> resultatPeriode = new BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Periode>();

            if (periodeTravailPMoins1 != null && !periodeTravailPMoins1.PeriodeId.IsNullOrEmpty())
            {
                // .Value is read only after the emptiness check on the nullable id, and the id
                // lookup takes priority over the end date.
                resultatPeriode = fournisseurDonnees.ChargerPeriodeParId(dossierId, periodeTravailPMoins1.PeriodeId.Value);
            }
            else if (periodeTravailPMoins1 != null && periodeTravailPMoins1.DateFin != null)
            {
                // Used when the working period has an end date but no id, so the matching period
                // is found by its end date.
                resultatPeriode = fournisseurDonnees.ChargerPeriodeParDtFin(dossierId, periodeTravailPMoins1.DateFin.Value);
            }
            else
            {
                // The fallback period's Id is new Guid(), which equals Guid.Empty, so the copy
                // receives that value rather than an id from the data.
                resultatPeriode.Value = new Lanlavik.Compta.ComptaGenerale.Periodes.Periode();
                resultatPeriode.Value.Id = new Guid();
            }

            return resultatPeriode;
        }

        /// <summary>
        /// Loads the comments of a revision branch and turns them into account comment rows. Value
        /// always holds a list, which is empty when BrancheId is empty, when the service returns
        /// nothing, or when it fails. The gate is BrancheId, but the service is queried by
        /// IdFonctionnelBranche and by the PeriodeId stored on the copy.
        /// </summary>
        private static BusinessResult<List<CompteCommentairePeriode>> ChargerCommentaireRevision(Guid dossierId, CommentairesCompteUI commentairesCompteUI, TypeCommentaireAttendu typeCommentaireAttendu)
        {
            BusinessResult<List<CompteCommentairePeriode>> resultatListeCommentaire = new BusinessResult<List<CompteCommentairePeriode>>();
            // Value starts as an empty list so the caller can add its contents without a null
            // check, even when no branch is set.
            resultatListeCommentaire.Value = new List<CompteCommentairePeriode>();

            if (!commentairesCompteUI.BrancheId.IsNullOrEmpty())
            {
                BusinessResult<List<ProgTrvPerioBrancheCommentaire>> resultatCommentaireRevision = Lanlavik.ServiceModel.ServiceProviderHelper<IRevisionService>.Instance.ChargerListeCommentairePerioBrancheParIdFonctionnelBranche(dossierId, commentairesCompteUI.PeriodeId, commentairesCompteUI.IdFonctionnelBranche.GetValueOrDefault(), typeCommentaireAttendu);
                resultatListeCommentaire.Merge(resultatCommentaireRevision);

                // Conversion runs only on success and when the service returned at least one
                // element; on failure the merged errors travel back with the empty list.
                if (resultatListeCommentaire.IsSuccess && resultatCommentaireRevision.Value.HasElement())
                {
                    // The initial empty list is replaced by a new one before filling, and each
                    // revision comment is mapped one-to-one to a CompteCommentairePeriode in
                    // service order.
                    resultatListeCommentaire.Value = new List<CompteCommentairePeriode>();
                    foreach (ProgTrvPerioBrancheCommentaire progTrvPerioBrancheCommentaire in resultatCommentaireRevision.Value)
                    {
                        resultatListeCommentaire.Value.Add(ProgTrvBrancheUITransformation.ProgTrvPerioBrancheCommentaireVersCompteCommentairePeriode(progTrvPerioBrancheCommentaire));
                    }
                }

            }
            return resultatListeCommentaire;
        }
        /// <summary>
        /// Maps the PREST flag to a comment type: true gives EnCoursEtAverser and false gives
        /// Revision. No other value can come out.
        /// </summary>
        private static TypeCommentaireAttendu DonnerTypeCommentaireAttendu(bool estPrest)
        {
            TypeCommentaireAttendu type;
            if (estPrest)
            {
                type = TypeCommentaireAttendu.EnCoursEtAverser;
            }
            else
            {
                type = TypeCommentaireAttendu.Revision;
            }
            return type;
        }

        /// <summary>
        /// Builds a new CommentairesCompteUI from the identifying and flag fields of the input.
        /// PeriodeId is not copied, so it starts at its default until ValoriserPeriodeId sets it.
        /// ListeCommentaire is a new empty list, so adding comments never touches the caller's
        /// list.
        /// </summary>
        private static CommentairesCompteUI ValoriserCommentairesCompteUI(CommentairesCompteUI commentaireCompteUI)
        {
            CommentairesCompteUI commentaireCompteUIDansService = new CommentairesCompteUI()
            {
                ExerciceId = commentaireCompteUI.ExerciceId,
                CompteId = commentaireCompteUI.CompteId,
                EstPrest = commentaireCompteUI.EstPrest,
                EstAssocieIsarevise = commentaireCompteUI.EstAssocieIsarevise,
                IdFonctionnelBranche = commentaireCompteUI.IdFonctionnelBranche,
                BrancheId = commentaireCompteUI.BrancheId,
                EstAppelDepuisEcranRevision = commentaireCompteUI.EstAppelDepuisEcranRevision,
                EstBrancheSupervision = commentaireCompteUI.EstBrancheSupervision,
                ListeCommentaire = new List<CompteCommentairePeriode>(),
            };
            return commentaireCompteUIDansService;
        }


        /// <summary> 
        /// Méthode permettant de créer un objet CommentairesCompteUI adapté à la consultation des balances.
        /// </summary> 
        /// <param name="estAssocieIsarevise">Est-ce que le dossier est associé à isarévisé</param>
        /// <param name="estPrest">Est-ce que l'appel au commentaire se fait depuis PREST</param>
        public static CommentairesCompteUI CreeCommentairesCompteUI(bool estAssocieIsarevise, bool estPrest)
        {
            // Delegates to the general-ledger consultation rules, so the balance and
            // general-ledger screens build this object the same way.
            return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules.ConsultationGLUIRules.CreeCommentairesCompteUI(estAssocieIsarevise, estPrest);
        }

        /// <summary>
        /// Méthode calculant les sous-totaux à partir de la liste de sous-totaux et du compte passé en paramètre.
        /// </summary>
        /// <param name="listeParamIntervalle">ListeParamIntervalle</param>
        /// <param name="listeCptTotal">ListeCptTotal</param>
        /// <param name="compte">compte</param>
        /// <param name="tailleNumeroCompte">tailleNumeroCompte</param>
        public static void CalculerSsTotaux(Dictionary<string, Dictionary<int, ParamSousTotalBalance>> listeParamIntervalle, List<CompteConsultationBalanceUI> listeCptTotal, CompteConsultationBalanceUI compte, int tailleNumeroCompte, bool doitGererFiscalGestion)
        {
            // Adds one account into every sub-total whose interval holds its code, and does
            // nothing when no intervals are set. The lookup is keyed by the first character of the
            // account code, so the code must be non-empty and start with one of the keys built
            // during initialisation ("1" to "9"). Any other first character makes the dictionary
            // indexer throw KeyNotFoundException.
            if (listeParamIntervalle.HasElement())
            {
                string radical;
                string startInterv = compte.CompteCode;

                // Only the intervals registered under the account's first digit are scanned;
                // InitialiserListeSsTotauxParListeIntervalle also registered intervals that span
                // several digits under each digit they cover.
                foreach (KeyValuePair<int, ParamSousTotalBalance> intervalle in listeParamIntervalle[startInterv.Substring(0, 1)])
                {
                    if (string.IsNullOrEmpty(intervalle.Value.RadicalFin))
                    {
                        // With no RadicalFin, the upper bound is RadicalDebut padded at the end to
                        // the full account length, matching the CompteCode given to the total row.
                        // For example, start "40" with length 8 gives "40" followed by six
                        // completion characters.
                        radical = CompteRules.CompleterCompte(intervalle.Value.RadicalDebut, CaractereCompletionCompte.Fin, tailleNumeroCompte);
                    }
                    else
                    {
                        radical = intervalle.Value.RadicalFin;
                    }
                    // The range is inclusive on both ends and compares strings ordinally, ignoring
                    // case. For example, code "40110000" in interval "401"–"408" is at least "401"
                    // because the prefix matches and the code is longer. It is at most "408"
                    // because '1' sorts before '8', so the account is added.
                    if (startInterv.CompareTo(intervalle.Value.RadicalDebut, StringComparison.OrdinalIgnoreCase) >= 0
                        && startInterv.CompareTo(radical, StringComparison.OrdinalIgnoreCase) <= 0)
                    {
                        // The interval key is its index in the parameter list, and the total rows
                        // were appended in that same order. That only holds if listeCptTotal held
                        // no other rows before initialisation. An account inside several
                        // overlapping intervals is added to each of them.
                        AjouterLigneASsTot(listeCptTotal[intervalle.Key], compte, doitGererFiscalGestion);
                    }
                    else if (startInterv.CompareTo(intervalle.Value.RadicalDebut, StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        // Stopping here relies on the intervals being visited in ascending
                        // RadicalDebut order; once the code is below an interval's start, later
                        // intervals are not tested.
                        break;
                    }

                }
            }
        }


        /// <summary>
        /// Adds every amount of one account into one sub-total row. Null amounts on the account are
        /// skipped. The sums use lifted decimal? addition, so a total field that is still null
        /// stays null, and the row needs non-null starting values before accumulation.
        /// </summary>
        private static void AjouterLigneASsTot(CompteConsultationBalanceUI cptTotal, CompteConsultationBalanceUI compte, bool doitGererFiscalGestion)
        {
            // P, P+1 and P-1 amounts go through helpers because those periods carry fiscal and
            // gestion cumuls that depend on the flag; the older balances below do not.
            AjouterMontantP(cptTotal, compte, doitGererFiscalGestion);

            AjouterMontantPPlus1(cptTotal, compte, doitGererFiscalGestion);
            AjouterMontantPMoins1(cptTotal, compte, doitGererFiscalGestion);
            // For P-2 to P-5 only the balance is kept, with no debit, credit or fiscal split.
            if (compte.SoldePMoins2 != null)
            {
                cptTotal.SoldePMoins2 = cptTotal.SoldePMoins2 + compte.SoldePMoins2.Value;
            }
            if (compte.SoldePMoins3 != null)
            {
                cptTotal.SoldePMoins3 = cptTotal.SoldePMoins3 + compte.SoldePMoins3.Value;
            }
            if (compte.SoldePMoins4 != null)
            {
                cptTotal.SoldePMoins4 = cptTotal.SoldePMoins4 + compte.SoldePMoins4.Value;
            }
            if (compte.SoldePMoins5 != null)
            {
                cptTotal.SoldePMoins5 = cptTotal.SoldePMoins5 + compte.SoldePMoins5.Value;
            }
            // The count goes up by one for each account added to the row, whatever its amounts,
            // including accounts whose values are all null.
            cptTotal.PNbMvts++;
        }



        /// <summary>
        /// Méthode retournant null pour les montants nulls des sous-totaux 
        /// </summary>
        /// <param name="listeCptTotal">ListeCptTotal</param>
        /// <param name="i">i</param>
        public static void AfficherSsTotNull(List<CompteConsultationBalanceUI> listeCptTotal, int i)
        {
            // Turns every zero amount of total row i into null so the grid shows a blank instead
            // of 0. Non-zero values and nulls are left as they are. For example, PSolde 0.00m
            // becomes null, because decimal equality ignores scale, while 12.50m stays. The index
            // must be valid for the list.
            AfficherSsTotNullPeriodeP(listeCptTotal, i);
            AfficherSsTotNullPeriodePPlus1(listeCptTotal, i);
            AfficherSsTotNullPeriodePMoins1(listeCptTotal, i);
            AfficherSsTotNullSoldeAnterieur(listeCptTotal, i);
        }

        /// <summary>
        /// Blanks the zero balances of the four older periods, P-2 to P-5, on row i.
        /// </summary>
        private static void AfficherSsTotNullSoldeAnterieur(List<CompteConsultationBalanceUI> listeCptTotal, int i)
        {
            if (listeCptTotal[i].SoldePMoins2 != null)
            {
                if (listeCptTotal[i].SoldePMoins2 == decimal.Zero)
                {
                    listeCptTotal[i].SoldePMoins2 = null;
                }
            }
            if (listeCptTotal[i].SoldePMoins3 != null)
            {
                if (listeCptTotal[i].SoldePMoins3 == decimal.Zero)
                {
                    listeCptTotal[i].SoldePMoins3 = null;
                }
            }
            if (listeCptTotal[i].SoldePMoins4 != null)
            {
                if (listeCptTotal[i].SoldePMoins4 == decimal.Zero)
                {
                    listeCptTotal[i].SoldePMoins4 = null;
                }
            }
            if (listeCptTotal[i].SoldePMoins5 != null)
            {
                if (listeCptTotal[i].SoldePMoins5 == decimal.Zero)
                {
                    listeCptTotal[i].SoldePMoins5 = null;
                }
            }
        }

        /// <summary>
        /// Blanks the zero P-1 cumuls and balances on row i: credit and debit cumul, credit and
        /// debit balance, and the net balance.
        /// </summary>
        private static void AfficherSsTotNullPeriodePMoins1(List<CompteConsultationBalanceUI> listeCptTotal, int i)
        {
            if (listeCptTotal[i].PMoins1CumulCredit != null)
            {
                if (listeCptTotal[i].PMoins1CumulCredit == decimal.Zero)
                {
                    listeCptTotal[i].PMoins1CumulCredit = null;
                }
            }
            if (listeCptTotal[i].PMoins1CumulDebit != null)
            {
                if (listeCptTotal[i].PMoins1CumulDebit == decimal.Zero)
                {
                    listeCptTotal[i].PMoins1CumulDebit = null;
                }
            }
            if (listeCptTotal[i].PMoins1SoldeCredit != null)
            {
                if (listeCptTotal[i].PMoins1SoldeCredit == decimal.Zero)
                {
                    listeCptTotal[i].PMoins1SoldeCredit = null;
                }
            }
            if (listeCptTotal[i].PMoins1SoldeDebit != null)
            {
                if (listeCptTotal[i].PMoins1SoldeDebit == decimal.Zero)
                {
                    listeCptTotal[i].PMoins1SoldeDebit = null;
                }
            }
            if (listeCptTotal[i].PMoins1Solde != null)
            {
                if (listeCptTotal[i].PMoins1Solde == decimal.Zero)
                {
                    listeCptTotal[i].PMoins1Solde = null;
                }
            }
        }

        /// <summary>
        /// Blanks the zero P+1 debit and credit cumuls and debit and credit balances on row i.
        /// </summary>
        private static void AfficherSsTotNullPeriodePPlus1(List<CompteConsultationBalanceUI> listeCptTotal, int i)
        {
            if (listeCptTotal[i].PPlus1CumulCredit != null)
            {
                if (listeCptTotal[i].PPlus1CumulCredit == decimal.Zero)
                {
                    listeCptTotal[i].PPlus1CumulCredit = null;
                }
            }
            if (listeCptTotal[i].PPlus1CumulDebit != null)
            {
                if (listeCptTotal[i].PPlus1CumulDebit == decimal.Zero)
                {
                    listeCptTotal[i].PPlus1CumulDebit = null;
                }
            }
            if (listeCptTotal[i].PPlus1SoldeCredit != null)
            {
                if (listeCptTotal[i].PPlus1SoldeCredit == decimal.Zero)
                {
                    listeCptTotal[i].PPlus1SoldeCredit = null;
                }
            }
            if (listeCptTotal[i].PPlus1SoldeDebit != null)
            {
                if (listeCptTotal[i].PPlus1SoldeDebit == decimal.Zero)
                {
                    listeCptTotal[i].PPlus1SoldeDebit = null;
                }
            }
        }

        /// <summary>
        /// Blanks the zero current-period fields on row i: opening entries, cumuls, balances,
        /// movements, fiscal and gestion cumuls, and both quantities.
        /// </summary>
        private static void AfficherSsTotNullPeriodeP(List<CompteConsultationBalanceUI> listeCptTotal, int i)
        {
            if (listeCptTotal[i].PANCredit != null)
            {
                if (listeCptTotal[i].PANCredit == decimal.Zero)
                {
                    listeCptTotal[i].PANCredit = null;
                }
            }
            if (listeCptTotal[i].PANDebit != null)
            {
                if (listeCptTotal[i].PANDebit == decimal.Zero)
                {
                    listeCptTotal[i].PANDebit = null;
                }
            }
            if (listeCptTotal[i].PCumulDebit != null)
            {
                if (listeCptTotal[i].PCumulDebit == decimal.Zero)
                {
                    listeCptTotal[i].PCumulDebit = null;
                }
            }
            if (listeCptTotal[i].PCumulCredit != null)
            {
                if (listeCptTotal[i].PCumulCredit == decimal.Zero)
                {
                    listeCptTotal[i].PCumulCredit = null;
                }
            }
            if (listeCptTotal[i].PSoldeCredit != null)
            {
                if (listeCptTotal[i].PSoldeCredit == decimal.Zero)
                {
                    listeCptTotal[i].PSoldeCredit = null;
                }
            }
            if (listeCptTotal[i].PSoldeDebit != null)
            {
                if (listeCptTotal[i].PSoldeDebit == decimal.Zero)
                {
                    listeCptTotal[i].PSoldeDebit = null;
                }
            }
            if (listeCptTotal[i].PSolde != null)
            {
                if (listeCptTotal[i].PSolde == decimal.Zero)
                {
                    listeCptTotal[i].PSolde = null;
                }
            }
            if (listeCptTotal[i].PMvtsCredit != null)
            {
                if (listeCptTotal[i].PMvtsCredit == decimal.Zero)
                {
                    listeCptTotal[i].PMvtsCredit = null;
                }
            }
            if (listeCptTotal[i].PMvtsDebit != null)
            {
                if (listeCptTotal[i].PMvtsDebit == decimal.Zero)
                {
                    listeCptTotal[i].PMvtsDebit = null;
                }
            }
            // The fiscal and gestion fields are checked on every call, whatever the flag was
            // during accumulation; null fields are simply left alone.
            AfficherSsTotNullFiscalGestionP(listeCptTotal, i);
            if (listeCptTotal[i].PQuantite1 != null)
            {
                if (listeCptTotal[i].PQuantite1 == decimal.Zero)
                {
                    listeCptTotal[i].PQuantite1 = null;
                }
            }
            if (listeCptTotal[i].PQuantite2 != null)
            {
                if (listeCptTotal[i].PQuantite2 == decimal.Zero)
                {
                    listeCptTotal[i].PQuantite2 = null;
                }
            }
        }

        /// <summary>
        /// Blanks the zero fiscal and gestion debit and credit cumuls of the current period on row
        /// i.
        /// </summary>
        private static void AfficherSsTotNullFiscalGestionP(List<CompteConsultationBalanceUI> listeCptTotal, int i)
        {
            if (listeCptTotal[i].PCumulCreditFiscal != null)
            {
                if (listeCptTotal[i].PCumulCreditFiscal == decimal.Zero)
                {
                    listeCptTotal[i].PCumulCreditFiscal = null;
                }
            }
            if (listeCptTotal[i].PCumulDebitFiscal != null)
            {
                if (listeCptTotal[i].PCumulDebitFiscal == decimal.Zero)
                {
                    listeCptTotal[i].PCumulDebitFiscal = null;
                }
            }
            if (listeCptTotal[i].PCumulCreditGestion != null)
            {
                if (listeCptTotal[i].PCumulCreditGestion == decimal.Zero)
                {
                    listeCptTotal[i].PCumulCreditGestion = null;
                }
            }
            if (listeCptTotal[i].PCumulDebitGestion != null)
            {
                if (listeCptTotal[i].PCumulDebitGestion == decimal.Zero)
                {
                    listeCptTotal[i].PCumulDebitGestion = null;
                }
            }
        }

        /// <summary>
        /// Adds the current-period opening entries, movements, cumuls, balances and quantities of
        /// one account into the total. Null amounts on the account are skipped.
        /// </summary>
        private static void AjouterMontantP(CompteConsultationBalanceUI cptTotal, CompteConsultationBalanceUI compte, bool doitGererFiscalGestion)
        {
            if (compte.PANDebit != null)
            {
                cptTotal.PANDebit = cptTotal.PANDebit + compte.PANDebit.Value;
            }
            if (compte.PANCredit != null)
            {
                cptTotal.PANCredit = cptTotal.PANCredit + compte.PANCredit.Value;
            }
            if (compte.PMvtsCredit != null)
            {
                cptTotal.PMvtsCredit = cptTotal.PMvtsCredit + compte.PMvtsCredit.Value;
            }
            if (compte.PMvtsDebit != null)
            {
                cptTotal.PMvtsDebit = cptTotal.PMvtsDebit + compte.PMvtsDebit.Value;
            }
            if (compte.PCumulDebit != null)
            {
                cptTotal.PCumulDebit = cptTotal.PCumulDebit + compte.PCumulDebit.Value;
            }
            if (compte.PCumulCredit != null)
            {
                cptTotal.PCumulCredit = cptTotal.PCumulCredit + compte.PCumulCredit.Value;
            }
            if (compte.PSoldeDebit != null)
            {
                cptTotal.PSoldeDebit = cptTotal.PSoldeDebit + compte.PSoldeDebit.Value;
            }
            if (compte.PSoldeCredit != null)
            {
                cptTotal.PSoldeCredit = cptTotal.PSoldeCredit + compte.PSoldeCredit.Value;
            }
            if (compte.PSolde != null)
            {
                cptTotal.PSolde = cptTotal.PSolde + compte.PSolde.Value;
            }
            if (compte.PQuantite1 != null)
            {
                cptTotal.PQuantite1 = cptTotal.PQuantite1 + compte.PQuantite1.Value;
            }
            if (compte.PQuantite2 != null)
            {
                cptTotal.PQuantite2 = cptTotal.PQuantite2 + compte.PQuantite2.Value;
            }

            // Fiscal and gestion cumuls are added only when the caller asked for them.
            AjouterMontantPFiscalGestion(cptTotal, compte, doitGererFiscalGestion);
        }

        /// <summary>
        /// When the flag is false nothing is added, so the total's fiscal and gestion cumuls keep
        /// whatever starting values the row had.
        /// </summary>
        private static void AjouterMontantPFiscalGestion(CompteConsultationBalanceUI cptTotal, CompteConsultationBalanceUI compte, bool doitGererFiscalGestion)
        {
            if (doitGererFiscalGestion == true)
            {
                if (compte.PCumulDebitFiscal != null)
                {
                    cptTotal.PCumulDebitFiscal = cptTotal.PCumulDebitFiscal + compte.PCumulDebitFiscal.Value;
                }
                if (compte.PCumulCreditFiscal != null)
                {
                    cptTotal.PCumulCreditFiscal = cptTotal.PCumulCreditFiscal + compte.PCumulCreditFiscal.Value;
                }
                if (compte.PCumulDebitGestion != null)
                {
                    cptTotal.PCumulDebitGestion = cptTotal.PCumulDebitGestion + compte.PCumulDebitGestion.Value;
                }
                if (compte.PCumulCreditGestion != null)
                {
                    cptTotal.PCumulCreditGestion = cptTotal.PCumulCreditGestion + compte.PCumulCreditGestion.Value;
                }
            }
        }

        /// <summary>
        /// Adds the P+1 cumuls and balances, plus the P+1 fiscal and gestion cumuls when the flag
        /// is true. A null source amount leaves the total unchanged.
        /// </summary>
        private static void AjouterMontantPPlus1(CompteConsultationBalanceUI cptTotal, CompteConsultationBalanceUI compte, bool doitGererFiscalGestion)
        {
            if (compte.PPlus1CumulDebit != null)
            {
                cptTotal.PPlus1CumulDebit = cptTotal.PPlus1CumulDebit + compte.PPlus1CumulDebit.Value;
            }
            if (compte.PPlus1CumulCredit != null)
            {
                cptTotal.PPlus1CumulCredit = cptTotal.PPlus1CumulCredit + compte.PPlus1CumulCredit.Value;
            }
            if (compte.PPlus1SoldeDebit != null)
            {
                cptTotal.PPlus1SoldeDebit = cptTotal.PPlus1SoldeDebit + compte.PPlus1SoldeDebit.Value;
            }
            if (compte.PPlus1SoldeCredit != null)
            {
                cptTotal.PPlus1SoldeCredit = cptTotal.PPlus1SoldeCredit + compte.PPlus1SoldeCredit.Value;
            }
            if (compte.PPlus1Solde != null)
            {
                cptTotal.PPlus1Solde = cptTotal.PPlus1Solde + compte.PPlus1Solde.Value;
            }
            if (doitGererFiscalGestion == true)
            {
                if (compte.PPlus1CumulDebitFiscal != null)
                {
                    cptTotal.PPlus1CumulDebitFiscal = cptTotal.PPlus1CumulDebitFiscal + compte.PPlus1CumulDebitFiscal.Value;
                }
                if (compte.PPlus1CumulCreditFiscal != null)
                {
                    cptTotal.PPlus1CumulCreditFiscal = cptTotal.PPlus1CumulCreditFiscal + compte.PPlus1CumulCreditFiscal.Value;
                }
                if (compte.PPlus1CumulDebitGestion != null)
                {
                    cptTotal.PPlus1CumulDebitGestion = cptTotal.PPlus1CumulDebitGestion + compte.PPlus1CumulDebitGestion.Value;
                }
                if (compte.PPlus1CumulCreditGestion != null)
                {
                    cptTotal.PPlus1CumulCreditGestion = cptTotal.PPlus1CumulCreditGestion + compte.PPlus1CumulCreditGestion.Value;
                }
            }
        }

        /// <summary>
        /// Adds the P-1 cumuls and balances, plus the P-1 fiscal and gestion cumuls when the flag
        /// is true. A null source amount leaves the total unchanged.
        /// </summary>
        private static void AjouterMontantPMoins1(CompteConsultationBalanceUI cptTotal, CompteConsultationBalanceUI compte, bool doitGererFiscalGestion)
        {
            if (compte.PMoins1CumulDebit != null)
            {
                cptTotal.PMoins1CumulDebit = cptTotal.PMoins1CumulDebit + compte.PMoins1CumulDebit.Value;
            }
            if (compte.PMoins1CumulCredit != null)
            {
                cptTotal.PMoins1CumulCredit = cptTotal.PMoins1CumulCredit + compte.PMoins1CumulCredit.Value;
            }
            if (compte.PMoins1SoldeDebit != null)
            {
                cptTotal.PMoins1SoldeDebit = cptTotal.PMoins1SoldeDebit + compte.PMoins1SoldeDebit.Value;
            }
            if (compte.PMoins1SoldeCredit != null)
            {
                cptTotal.PMoins1SoldeCredit = cptTotal.PMoins1SoldeCredit + compte.PMoins1SoldeCredit.Value;
            }
            if (compte.PMoins1Solde != null)
            {
                cptTotal.PMoins1Solde = cptTotal.PMoins1Solde + compte.PMoins1Solde.Value;
            }
            if (doitGererFiscalGestion == true)
            {
                if (compte.PMoins1CumulDebitFiscal != null)
                {
                    cptTotal.PMoins1CumulDebitFiscal = cptTotal.PMoins1CumulDebitFiscal + compte.PMoins1CumulDebitFiscal.Value;
                }
                if (compte.PMoins1CumulCreditFiscal != null)
                {
                    cptTotal.PMoins1CumulCreditFiscal = cptTotal.PMoins1CumulCreditFiscal + compte.PMoins1CumulCreditFiscal.Value;
                }
                if (compte.PMoins1CumulDebitGestion != null)
                {
                    cptTotal.PMoins1CumulDebitGestion = cptTotal.PMoins1CumulDebitGestion + compte.PMoins1CumulDebitGestion.Value;
                }
                if (compte.PMoins1CumulCreditGestion != null)
                {
                    cptTotal.PMoins1CumulCreditGestion = cptTotal.PMoins1CumulCreditGestion + compte.PMoins1CumulCreditGestion.Value;
                }
            }
        }

        /// <summary>
        /// Prepares the sub-total rows for a new calculation. The first call, when the lookup is
        /// empty and a parameter list is given, builds the lookup and the rows. Every later call
        /// only resets the amounts of the existing rows. The Isarevise access right is read once
        /// and passed to each amount initialisation.
        /// </summary>
        public static void InitialiserListeSsTotaux(List<ParamSousTotalBalance> listeParamIntervalle, Dictionary<string, Dictionary<int, ParamSousTotalBalance>> listeOptimiseeParamIntervalle, List<CompteConsultationBalanceUI> listeCptTotal, int tailleNumeroCompte)
        {
            bool estAssocieIsarevise = ManagerDroitsCompta.Droit(Revision.RevisionAccesIsarevise);
            // An empty parameter list still gives the lookup nine empty entries here, so the next
            // call goes to the reset branch. A null parameter list with an empty lookup goes there
            // at once and resets whatever rows exist.
            if (listeOptimiseeParamIntervalle.Count == 0 && listeParamIntervalle != null)
            {
                InitialiserListeSsTotauxParListeIntervalle(listeParamIntervalle, listeOptimiseeParamIntervalle, listeCptTotal, tailleNumeroCompte, estAssocieIsarevise);
            }
            else
            {
                foreach (CompteConsultationBalanceUI cpt in listeCptTotal)
                {
                    ConsultationBalanceAdaptateur.InitialiserMontants(cpt, estAssocieIsarevise);
                }
            }
        }

        private static void InitialiserListeSsTotauxParListeIntervalle(List<ParamSousTotalBalance> listeParamIntervalle, Dictionary<string, Dictionary<int, ParamSousTotalBalance>> listeOptimiseeParamIntervalle, List<CompteConsultationBalanceUI> listeCptTotal, int tailleNumeroCompte, bool estAssocieIsarevise)
        {
            // Keys "1" to "9" are created, or replaced, with empty dictionaries before any
            // interval is registered, so CalculerSsTotaux finds a key for any code starting with
            // those digits.
            listeOptimiseeParamIntervalle["1"] = new Dictionary<int, ParamSousTotalBalance>();
            listeOptimiseeParamIntervalle["2"] = new Dictionary<int, ParamSousTotalBalance>();
            listeOptimiseeParamIntervalle["3"] = new Dictionary<int, ParamSousTotalBalance>();
            listeOptimiseeParamIntervalle["4"] = new Dictionary<int, ParamSousTotalBalance>();
            listeOptimiseeParamIntervalle["5"] = new Dictionary<int, ParamSousTotalBalance>();
            listeOptimiseeParamIntervalle["6"] = new Dictionary<int, ParamSousTotalBalance>();
            listeOptimiseeParamIntervalle["7"] = new Dictionary<int, ParamSousTotalBalance>();
            listeOptimiseeParamIntervalle["8"] = new Dictionary<int, ParamSousTotalBalance>();
            listeOptimiseeParamIntervalle["9"] = new Dictionary<int, ParamSousTotalBalance>();

            for (int i = 0; i < listeParamIntervalle.Count; i++)
            {
                // Each sub-total row gets a fresh random id and is marked both as a sub-total and
                // as visible under the secondary filter.
                CompteConsultationBalanceUI cpt = new CompteConsultationBalanceUI()
                {
                    CompteId = Guid.NewGuid(),
                    EstLigneSousTotal = true,
                    EstVisibleFiltreSecondaire = true
                };
                // The label fills a resource format with the range text and the interval's
                // libellé. The range is RadicalDebut alone, or RadicalDebut and RadicalFin joined
                // by a hyphen, for example "401-408".
                cpt.CompteLibelle = string.Format(CultureInfo.CurrentUICulture, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalanceForm.LibetteSousTotalFmt"), listeParamIntervalle[i].RadicalDebut + (string.IsNullOrEmpty(listeParamIntervalle[i].RadicalFin) ? "" : "-" + listeParamIntervalle[i].RadicalFin), listeParamIntervalle[i].Libelle);
                // The row's code and sort key are set to the same upper bound that
                // CalculerSsTotaux compares against: the padded RadicalDebut when there is no end,
                // otherwise RadicalFin.
                if (string.IsNullOrEmpty(listeParamIntervalle[i].RadicalFin))
                {
                    cpt.CompteCode = CompteRules.CompleterCompte(listeParamIntervalle[i].RadicalDebut, CaractereCompletionCompte.Fin, tailleNumeroCompte);
                    cpt.CompteTri = cpt.CompteCode;
                }
                else
                {
                    cpt.CompteCode = listeParamIntervalle[i].RadicalFin;
                    cpt.CompteTri = listeParamIntervalle[i].RadicalFin;
                }

                // Registers interval i under every first digit it covers. With no RadicalFin only
                // the start's first digit is used; with one, every digit from the start's first up
                // to the end's first is used. For example, "401"–"512" goes under "4" and "5", and
                // "6" alone goes under "6". A non-digit first character makes Convert.ToInt16
                // throw FormatException.
                for (int j = 1; j <= 9; j++)
                {
                    if (Convert.ToInt16(listeParamIntervalle[i].RadicalDebut.Substring(0, 1)) <= j)
                    {
                        // && binds tighter than ||, so this reads as (no end and same digit as the
                        // start) or (an end whose first digit is at least j). An end whose first
                        // digit is below the start's first digit is never registered.
                        if (string.IsNullOrEmpty(listeParamIntervalle[i].RadicalFin) && Convert.ToInt16(listeParamIntervalle[i].RadicalDebut.Substring(0, 1)) == j
                            || (!string.IsNullOrEmpty(listeParamIntervalle[i].RadicalFin) && Convert.ToInt16(listeParamIntervalle[i].RadicalFin.Substring(0, 1)) >= j))
                        {
                            // The key i is unique inside each digit's dictionary, because each
                            // interval is visited once.
                            listeOptimiseeParamIntervalle[j.ToString()].Add(i, listeParamIntervalle[i]);
                        }
                    }
                }
                // Amounts are initialised before the row is appended, so CalculerSsTotaux always
                // adds onto prepared values.
                ConsultationBalanceAdaptateur.InitialiserMontants(cpt, estAssocieIsarevise);
                listeCptTotal.Add(cpt);
            }
        }

        /// <summary>
        /// True only when the balance is displayed by cycle and a work programme is present; every
        /// other balance type, or a null programme, gives false.
        /// </summary>
        public static bool EstNavigationSurCycleRevision(TypeBalance typeBalance, ProgTrvPerio progTravail)
        {
            if (typeBalance.Equals(TypeBalance.ParCycle) && (progTravail != null))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A comment passes when no criterion is selected or when it matches at least one selected
        /// criterion. The checks are OR-ed and stop at the first match. Each check reads
        /// entityView.Commentaire only when its own criterion is selected.
        /// </summary>
        public static bool EstCritereCommentaireFiltre(CompteCommentairePeriodeView entityView, CriteresConsultationBalanceUIView critereFiltre)
        {
            return critereFiltre.CriteresCommentaire.Count == 0
                || EstCritereCommentaireFiltreSuspensTous(entityView, critereFiltre)
                || EstCritereCommentaireFiltreSuspensNonResolus(entityView, critereFiltre)
                || EstCritereCommentaireFiltreSuspensNonResolusClient(entityView, critereFiltre)
                || EstCritereCommentaireFiltreSuspensNonResolusSuperviseur(entityView, critereFiltre)
                || EstCritereCommentaireFiltreSuspensNonResolusARevoir(entityView, critereFiltre)
                || EstCritereCommentaireFiltreSuspensResolus(entityView, critereFiltre)
                || EstCritereCommentaireFiltreImportants(entityView, critereFiltre)
                || EstCritereCommentaireFiltreNoteSynthese(entityView, critereFiltre)
                || EstCritereCommentaireFiltreReportables(entityView, critereFiltre)
                || EstCritereCommentaireFiltreExcluDA(entityView, critereFiltre)
                || EstCritereCommentaireFiltreNonQualifies(entityView, critereFiltre);
        }

        /// <summary>
        /// A pending item counts as resolved only when EstResolu is true; a null EstResolu counts
        /// as unresolved, and comments with no pending-item type never match.
        /// </summary>
        private static bool EstCritereCommentaireFiltreSuspensResolus(CompteCommentairePeriodeView entityView, CriteresConsultationBalanceUIView critereFiltre)
        {
            if (critereFiltre.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensResolus))
            {
                if (entityView.Commentaire.TypePointEnSuspens.HasValue)
                {
                    return entityView.Commentaire.EstResolu.GetValueOrDefault(false);
                }
            }
            return false;
        }

        /// <summary>
        /// Matches comments with no qualification at all: not important, not excluded from the
        /// annual file, not carried over, not a summary note, and no pending-item type. Null flags
        /// count as false.
        /// </summary>
        private static bool EstCritereCommentaireFiltreNonQualifies(CompteCommentairePeriodeView entityView, CriteresConsultationBalanceUIView critereFiltre)
        {
            if (critereFiltre.CriteresCommentaire.Contains(CriteresCommentaireRevision.NonQualifies))
            {
                if (!entityView.Commentaire.EstPointImportant.GetValueOrDefault(false) && !entityView.Commentaire.EstExcluDossierAnnuel.GetValueOrDefault(false) && !entityView.Commentaire.EstReportN1.GetValueOrDefault(false) && !entityView.Commentaire.EstNoteDeSynthese.GetValueOrDefault(false) && !entityView.Commentaire.TypePointEnSuspens.HasValue)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Matches comments excluded from the annual file; a null flag counts as not excluded.
        /// </summary>
        private static bool EstCritereCommentaireFiltreExcluDA(CompteCommentairePeriodeView entityView, CriteresConsultationBalanceUIView critereFiltre)
        {
            if (critereFiltre.CriteresCommentaire.Contains(CriteresCommentaireRevision.ExcluDA))
            {
                return entityView.Commentaire.EstExcluDossierAnnuel.GetValueOrDefault(false);
            }
            return false;
        }

        /// <summary>
        /// Matches comments flagged for carry-over; a null flag counts as not carried over.
        /// </summary>
        private static bool EstCritereCommentaireFiltreReportables(CompteCommentairePeriodeView entityView, CriteresConsultationBalanceUIView critereFiltre)
        {
            if (critereFiltre.CriteresCommentaire.Contains(CriteresCommentaireRevision.Reportables))
            {
                return entityView.Commentaire.EstReportN1.GetValueOrDefault(false);
            }
            return false;
        }

        /// <summary>
        /// Matches comments flagged as a summary note; a null flag counts as false.
        /// </summary>
        private static bool EstCritereCommentaireFiltreNoteSynthese(CompteCommentairePeriodeView entityView, CriteresConsultationBalanceUIView critereFiltre)
        {
            if (critereFiltre.CriteresCommentaire.Contains(CriteresCommentaireRevision.NoteSynthese))
            {
                return entityView.Commentaire.EstNoteDeSynthese.GetValueOrDefault(false);
            }
            return false;
        }

        /// <summary>
        /// Matches comments flagged as important; a null flag counts as not important.
        /// </summary>
        private static bool EstCritereCommentaireFiltreImportants(CompteCommentairePeriodeView entityView, CriteresConsultationBalanceUIView critereFiltre)
        {
            if (critereFiltre.CriteresCommentaire.Contains(CriteresCommentaireRevision.Importants))
            {
                return entityView.Commentaire.EstPointImportant.GetValueOrDefault(false);
            }
            return false;
        }

        /// <summary>
        /// Matches unresolved pending items of type ARevoir; a null EstResolu counts as unresolved.
        /// </summary>
        private static bool EstCritereCommentaireFiltreSuspensNonResolusARevoir(CompteCommentairePeriodeView entityView, CriteresConsultationBalanceUIView critereFiltre)
        {
            if (critereFiltre.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensNonResolusARevoir))
            {
                if (entityView.Commentaire.TypePointEnSuspens.HasValue)
                {
                    if (entityView.Commentaire.TypePointEnSuspens.Value == TypePointEnSuspens.ARevoir)
                    {
                        return !entityView.Commentaire.EstResolu.GetValueOrDefault(false);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Matches unresolved pending items of type Superviseur; a null EstResolu counts as
        /// unresolved.
        /// </summary>
        private static bool EstCritereCommentaireFiltreSuspensNonResolusSuperviseur(CompteCommentairePeriodeView entityView, CriteresConsultationBalanceUIView critereFiltre)
        {
            if (critereFiltre.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensNonResolusSuperviseur))
            {
                if (entityView.Commentaire.TypePointEnSuspens.HasValue)
                {
                    if (entityView.Commentaire.TypePointEnSuspens.Value == TypePointEnSuspens.Superviseur)
                    {
                        return !entityView.Commentaire.EstResolu.GetValueOrDefault(false);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Matches unresolved pending items of type Client; a null EstResolu counts as unresolved.
        /// </summary>
        private static bool EstCritereCommentaireFiltreSuspensNonResolusClient(CompteCommentairePeriodeView entityView, CriteresConsultationBalanceUIView critereFiltre)
        {
            if (critereFiltre.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensNonResolusClient))
            {
                if (entityView.Commentaire.TypePointEnSuspens.HasValue)
                {
                    if (entityView.Commentaire.TypePointEnSuspens.Value == TypePointEnSuspens.Client)
                    {
                        return !entityView.Commentaire.EstResolu.GetValueOrDefault(false);
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Matches unresolved pending items of any type, so it covers the three typed criteria
        /// above together.
        /// </summary>
        private static bool EstCritereCommentaireFiltreSuspensNonResolus(CompteCommentairePeriodeView entityView, CriteresConsultationBalanceUIView critereFiltre)
        {
            if (critereFiltre.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensNonResolus))
            {
                if (entityView.Commentaire.TypePointEnSuspens.HasValue)
                {
                    return !entityView.Commentaire.EstResolu.GetValueOrDefault(false);
                }
            }
            return false;
        }

        /// <summary>
        /// Matches every comment that has a pending-item type, resolved or not.
        /// </summary>
        private static bool EstCritereCommentaireFiltreSuspensTous(CompteCommentairePeriodeView entityView, CriteresConsultationBalanceUIView critereFiltre)
        {
            if (critereFiltre.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensTous))
            {
                return entityView.Commentaire.TypePointEnSuspens.HasValue;
            }
            return false;
        }

        /// <summary>
        /// A null amount is treated as 0 and gives black, as does a zero amount or any expected
        /// balance type other than Crediteur or Debiteur. For example, an expected créditeur with
        /// 150 gives red, and the same account with -150 gives black.
        /// </summary>
        public static SolidColorBrush DetermineSoldeBrush(decimal? montant, TypeSoldeAttendu typeSoldeAttendu)
        {
            // Cas d'un solde qui devrait être créditeur, mais qui s'avère être débiteur. Ou l'inverse.
            // => Le texte sera rouge pour signifier un problème avec le compte.
            if ((typeSoldeAttendu == TypeSoldeAttendu.Crediteur && montant.GetValueOrDefault() > 0)
                || (typeSoldeAttendu == TypeSoldeAttendu.Debiteur && montant.GetValueOrDefault() < 0))
            {
                return Brushes.Red;
            }

            // Sinon, le texte sera noir.
            return Brushes.Black;
        }

        /// <summary>
        /// Méthode permettant de déterminer le style de police de la colonne Variation.
        /// </summary>
        public static FontStyle DetermineVariationFontStyle(PeriodeBalanceBase periodeBalanceBase1, PeriodeBalanceBase periodeBalanceBase2)
        {
            // The variation turns italic only when both periods are date intervals of different
            // lengths. For example, a full year against a half year gives italic, while two
            // equal-length ranges or any other period types give normal. The as-casts run only
            // after both is-checks pass, so they do not yield null here.
            if (periodeBalanceBase1 is PeriodeIntervalleDateBalance && periodeBalanceBase2 is PeriodeIntervalleDateBalance
                && (periodeBalanceBase1 as PeriodeIntervalleDateBalance).DateDebut - (periodeBalanceBase1 as PeriodeIntervalleDateBalance).DateFin != (periodeBalanceBase2 as PeriodeIntervalleDateBalance).DateDebut - (periodeBalanceBase2 as PeriodeIntervalleDateBalance).DateFin)
            {
                return FontStyles.Italic;
            }

            return FontStyles.Normal;
        }
        #endregion
    }
}
