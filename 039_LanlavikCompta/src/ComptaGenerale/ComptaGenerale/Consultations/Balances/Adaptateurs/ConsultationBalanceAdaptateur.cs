/*
 * Builds the parameter set for a balance calculation from the user's consultation criteria, then
 * turns the calculation's result lines into several outputs: the screen model, per-account interop
 * rows, edition rows with centralising accounts rolled up, or one range total.
 * CreerParametrageCalculBalance fills a single ParamCalculBalance in a fixed order, starting with
 * the account filter, which needs TailleNumeroCompte already set. Each converter opens a
 * LecteurCalculBalanceRules and calls LireLigneBalance until it returns null or the BusinessResult
 * fails. The screen and edition converters carry state across lines to merge centralising and
 * auxiliary rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Documents;
using System.Windows.Forms;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Balance;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Interop;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.ComponentModel;
using ProgTrvBranche = Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTrvBranche;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Adaptateurs
{
    public static class ConsultationBalanceAdaptateur
    {
        #region Méthodes privées

        /// <summary>
        /// Permettra d'ajouter les période au paramétrage de calcul de la balance
        /// </summary>
        /// <param name="typePeriode">Type de la période que l'on souhaite ajouter</param>
        /// <param name="listePeriodeTravail">Liste des période de travail sur laquelle il faudra recherche</param>
        /// <param name="filtre">Filtre sur lequel on souchaite ajouter la période</param>
        private static void AjouterPeriode(TypePeriodeTravail typePeriode, List<PeriodeTravail> listePeriodeTravail, FiltreBalance filtre)
        {
            // Find returns the first entry of the requested type, or null when the list has none.
            // A missing or inactive working period leaves the matching filter property untouched,
            // so the calculation gets no value for that relative period. Find is called on the
            // list directly, so the list itself must not be null.
            PeriodeTravail periodeTravail = listePeriodeTravail.Find(p => p.TypePeriodeTravail == typePeriode);

            //Vérifie si la période de travail est active
            if (periodeTravail is not null && periodeTravail.EstActive)
            {
                PeriodeBalanceBase periode;

                //Vérifie si on utilise une période de situation ou un intervalle de date pour la période en cours
                if (periodeTravail.PeriodeId.IsNullOrEmpty())
                {
                    // With no situation period id, the working period is sent as a date range.
                    // DateDebut and DateFin are read through .Value, so both must be set,
                    // otherwise Nullable throws InvalidOperationException. With an id, the dates
                    // are ignored and only that situation period is sent.
                    periode = new PeriodeIntervalleDateBalance()
                    {
                        DateDebut = periodeTravail.DateDebut.Value,
                        DateFin = periodeTravail.DateFin.Value,
                    };
                }
                else
                {
                    periode = new PeriodeDeSituationBalance()
                    {
                        PeriodeId = periodeTravail.PeriodeId.Value,
                    };
                }

                // Only the relative types P+1 and P-1 to P-5 are mapped. Any other
                // TypePeriodeTravail passed here builds a period object that no case assigns, so
                // it is dropped. Each type writes its own filter property, so one call per type
                // fills the properties independently of each other.
                switch (typePeriode)
                {
                    case TypePeriodeTravail.PPlus1:
                        filtre.PeriodePPlus1 = periode;
                        break;
                    case TypePeriodeTravail.PMoins1:
                        filtre.PeriodePMoins1 = periode;
                        break;
                    case TypePeriodeTravail.PMoins2:
                        filtre.PeriodePMoins2 = periode;
                        break;
                    case TypePeriodeTravail.PMoins3:
                        filtre.PeriodePMoins3 = periode;
                        break;
                    case TypePeriodeTravail.PMoins4:
                        filtre.PeriodePMoins4 = periode;
                        break;
                    case TypePeriodeTravail.PMoins5:
                        filtre.PeriodePMoins5 = periode;
                        break;
                }
            }
        }

        #endregion Méthodes privées

        #region Méthodes publiques
        /// <summary>
        /// Cette méthode permet d'initialiser le "ParamCalculBalance" qui va être passé au moteur comptable
        /// </summary>
        /// <param name="filtreConsultation">Contient les différents critères choisi pour le calcul de la balance</param>
        /// <param name="listePeriodeTravail">Permet de connaître les différentes périodes de travail des dossiers consultés</param>
        /// <param name="modeFiscalGestion">Informe si l'on souhaite le détail fiscal gestion</param>
        /// <param name="estCalculExtraComptable">Informe si l'on souhaite connaître les comptes utilisés par les opérations extra-comptable</param>
        /// <param name="tailleNumeroCompte">Permettra d'initialiser la taille des numéro de comptes</param>
        /// <param name="listeIntervCptCycleRevision">Permet de connaître les intervalles de compte utilisés</param>
        /// <param name="estBalanceACalculer">Permet de savoir si effectivement on souhaite calculer la balance</param>
        /// <param name="listeCycleRevision">Permet de connaître les différents niveaux de la balance de révision</param>
        /// <param name="infoRevisionBalance">Permet de connaître les information concernant la révision sélectionné</param>
        /// <returns>Retourne le résulat de l'opération, paramétrage du calcul de la balance</returns>
        public static BusinessResult<ParamCalculBalance> CreerParametrageCalculBalance(CriteresConsultationBalanceUI filtreConsultation, List<PeriodeTravail> listePeriodeTravail, ModeFiscalGestion modeFiscalGestion, bool estCalculExtraComptable, IObjectProvider objectModule, int tailleNumeroCompte, List<IntervalleCompte> listeIntervCptCycleRevision, out bool estBalanceACalculer, List<ProgTrvPerioBranche> listeCycleRevision, InfoRevisionPourBalance infoRevisionBalance)
        {
            // The result wraps a parameter set created for the dossier of the current UI context.
            // Its IsSuccess status can change only in the account-filter step, which merges the
            // outcome of interval lookups into this wrapper; the later steps receive only Value.
            BusinessResult<ParamCalculBalance> paramCalculBalanceBR = new BusinessResult<ParamCalculBalance>();
            paramCalculBalanceBR.Value = ParamCalculBalanceRules.CreerParametrage(Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.GetContext(objectModule).DossierId);
            // The centralising-account visa request flag is set on every parameter set built here,
            // whatever criteria the user chose.
            paramCalculBalanceBR.Value.EstPoseVisaCptCentraDemande = true;
            // TailleNumeroCompte must be set before the account-filter step below. The General
            // branch of that step reads TailleNumeroCompte.Value from this parameter set, which
            // would throw InvalidOperationException if the value were still null.
            paramCalculBalanceBR.Value.TailleNumeroCompte = tailleNumeroCompte;

            // The account filter runs first because it is the only step that needs the
            // BusinessResult wrapper, and its returned bool is what the caller receives through
            // estBalanceACalculer. For example, a ParClasse code whose interval has no details
            // gives false. The steps that follow only write into Value.
            estBalanceACalculer = ValoriserParametrageCalculBalanceFiltreCompte(paramCalculBalanceBR, filtreConsultation, listeIntervCptCycleRevision, listeCycleRevision, infoRevisionBalance, objectModule);
            ValoriserParametrageCalculBalanceFiltreModeFiscalGestion(paramCalculBalanceBR.Value, modeFiscalGestion);
            ValoriserParametrageCalculBalanceFiltrePeriode(paramCalculBalanceBR.Value, filtreConsultation, listePeriodeTravail);
            ValoriserParametrageCalculBalanceFiltreCumul(paramCalculBalanceBR.Value, filtreConsultation);
            ValoriserParametrageCalculBalanceFiltreSolde(paramCalculBalanceBR.Value, filtreConsultation);
            ValoriserParametrageCalculBalanceFiltreEcart(paramCalculBalanceBR.Value, filtreConsultation);            
            // The two flags are copied as given. EstSoldeANouveauExclus is read back during
            // conversion through MontantEtANExclus, where it decides whether opening balances are
            // added to the cumulative amounts of every period.
            paramCalculBalanceBR.Value.Filtres.EstSoldeANouveauExclus = filtreConsultation.EstANExclus;
            paramCalculBalanceBR.Value.Filtres.EstInclusExtraComptable = estCalculExtraComptable;
            ValoriserParametrageCalculBalanceFiltreVariation(paramCalculBalanceBR.Value, filtreConsultation);
            // Requested data and comment type come last and do not depend on filtreConsultation,
            // so every consultation built here asks for the same detail data.
            ValoriserParametrageCalculBalanceDonneesDemandees(paramCalculBalanceBR.Value);
            ValoriserParametrageCalculBalanceFiltreCptDetaille(paramCalculBalanceBR.Value, filtreConsultation);
            ValoriserParametrageCalculBalanceFiltreTypeCommentaire(paramCalculBalanceBR.Value);

            return paramCalculBalanceBR;
        }

        /// <summary>
        /// Permettra d'initialiser le paramètrage de calcul de la balance en filtrant sur les variations
        /// 
        /// </summary>
        /// <param name="paramCalculBalance">Paramétrage de calcul que l'on souhaite remplir</param>
        /// <param name="filtreConsultation">Filtres de consultation que l'utilisateur à définit</param>
        private static void ValoriserParametrageCalculBalanceFiltreVariation(ParamCalculBalance paramCalculBalance, CriteresConsultationBalanceUI filtreConsultation)
        {
            // Only the P / P-1 variation is handled. A null PPMoins1 leaves Filtres.Variations
            // untouched, so no variation filter reaches the calculation.
            if (filtreConsultation.Variation.PPMoins1 is not null)
            {
                // A range is sent as soon as one bound is given; the missing bound stays null in
                // the IntervalleValeurBalance. For example, PourcentageDebut 10 with no
                // PourcentageFin gives ValeurMini 10 and ValeurMaxi null.
                if (filtreConsultation.Variation.PPMoins1.PourcentageDebut.HasValue || filtreConsultation.Variation.PPMoins1.PourcentageFin.HasValue)
                {
                    // The containers are created lazily and shared by both branches. The
                    // percentage and value ranges therefore end up on the same
                    // PeriodeVariationBalance without overwriting each other. When neither range
                    // has a bound, Variations stays as it was.
                    paramCalculBalance.Filtres.Variations ??= new VariationBalance();
                    if (paramCalculBalance.Filtres.Variations.PPmoins1 is null) paramCalculBalance.Filtres.Variations.PPmoins1 = new PeriodeVariationBalance();

                    paramCalculBalance.Filtres.Variations.PPmoins1.Pourcentage = new IntervalleValeurBalance
                    {
                        ValeurMini = filtreConsultation.Variation.PPMoins1.PourcentageDebut,
                        ValeurMaxi = filtreConsultation.Variation.PPMoins1.PourcentageFin
                    };
                }

                if (filtreConsultation.Variation.PPMoins1.ValeurDebut.HasValue || filtreConsultation.Variation.PPMoins1.ValeurFin.HasValue)
                {
                    paramCalculBalance.Filtres.Variations ??= new VariationBalance();
                    if (paramCalculBalance.Filtres.Variations.PPmoins1 is null) paramCalculBalance.Filtres.Variations.PPmoins1 = new PeriodeVariationBalance();

                    paramCalculBalance.Filtres.Variations.PPmoins1.Valeur = new IntervalleValeurBalance
                    {
                        ValeurMini = filtreConsultation.Variation.PPMoins1.ValeurDebut,
                        ValeurMaxi = filtreConsultation.Variation.PPMoins1.ValeurFin
                    };
                }
            }
        }

        /// <summary>
        /// Permettra d'initialiser le paramètrage de calcul de la balance en filtrant sur le cumul
        /// </summary>
        /// <param name="paramCalculBalance">Paramétrage de calcul que l'on souhaite remplir</param>
        /// <param name="filtreConsultation">Filtres de consultation que l'utilisateur à définit</param>
        private static void ValoriserParametrageCalculBalanceFiltreCumul(ParamCalculBalance paramCalculBalance, CriteresConsultationBalanceUI filtreConsultation)
        {
            // The cumulative range is set only when at least one bound has a value; otherwise the
            // property keeps whatever CreerParametrage gave it. The balance and gap ranges below
            // follow the same rule.
            if (filtreConsultation.CumulDebut.HasValue || filtreConsultation.CumulFin.HasValue)
                paramCalculBalance.Filtres.CumulDebitCreditP = new IntervalleValeurBalance { ValeurMini = filtreConsultation.CumulDebut, ValeurMaxi = filtreConsultation.CumulFin };
        }

        /// <summary>
        /// Permettra d'initialiser le paramètrage de calcul de la balance en filtrant sur le solde
        /// </summary>
        /// <param name="paramCalculBalance">Paramétrage de calcul que l'on souhaite remplir</param>
        /// <param name="filtreConsultation">Filtres de consultation que l'utilisateur à définit</param>
        private static void ValoriserParametrageCalculBalanceFiltreSolde(ParamCalculBalance paramCalculBalance, CriteresConsultationBalanceUI filtreConsultation)
        {
            // HasValue is true for zero, so SoldeDebut 0 with no SoldeFin still creates a range
            // with ValeurMini 0 and ValeurMaxi null.
            if (filtreConsultation.SoldeDebut.HasValue || filtreConsultation.SoldeFin.HasValue)
                paramCalculBalance.Filtres.SoldeDebitCreditP = new IntervalleValeurBalance { ValeurMini = filtreConsultation.SoldeDebut, ValeurMaxi = filtreConsultation.SoldeFin };
        }

        /// <summary>
        /// Permettra d'initialiser le paramètrage de calcul de la balance en filtrant sur l'écart
        /// </summary>
        /// <param name="paramCalculBalance">Paramétrage de calcul que l'on souhaite remplir</param>
        /// <param name="filtreConsultation">Filtres de consultation que l'utilisateur à définit</param>
        private static void ValoriserParametrageCalculBalanceFiltreEcart(ParamCalculBalance paramCalculBalance, CriteresConsultationBalanceUI filtreConsultation)
        {
            // The gap range is sent independently of the fiscal/management mode set earlier.
            // Nothing here checks that a fiscal/management mode was requested before a gap filter
            // is passed.
            if (filtreConsultation.EcartDebut.HasValue || filtreConsultation.EcartFin.HasValue)
                paramCalculBalance.Filtres.EcartSoldeFiscalGestionP = new IntervalleValeurBalance { ValeurMini = filtreConsultation.EcartDebut, ValeurMaxi = filtreConsultation.EcartFin };
        }

        /// <summary>
        /// On initialise le paramétrage avec le code différent de 1, pour la combinaison de case à cocher "Détailllé" et le code "Centralisateur" ou non
        /// </summary>
        /// <param name="paramCalculBalance">Paramétrage de calcul que l'on souhaite remplir</param>
        /// <param name="filtreConsultation">Filtres de consultation que l'utilisateur à définit</param>
        private static void ValoriserParametrageCalculBalanceFiltreCptDetaille(ParamCalculBalance paramCalculBalance, CriteresConsultationBalanceUI filtreConsultation)
        {
            // With ModeDetailCompte.Tous no Regroupement is created, and the screen converter then
            // treats the balance as not centralised. Any other value creates a Regroupement. Only
            // Non sets CentrauxEtAux, which is the mode that triggers row merging and auxiliary
            // copies during conversion.
            if (filtreConsultation.ModeFiltreCptAuxDetaille != ModeDetailCompte.Tous)
            {
                paramCalculBalance.Regroupement ??= new RegroupementBalance();

                if (filtreConsultation.ModeFiltreCptAuxDetaille == ModeDetailCompte.Non)
                {
                    paramCalculBalance.Regroupement.ModeDetailCentralisateur = ModeSelectionPartielleBalance.CentrauxEtAux;
                }
            }
        }

        /// <summary>
        /// Initialise les différentes données démandées du paramétrage de calcul
        /// </summary>
        /// <param name="paramCalculBalance">paramétrage de calcul que l'on souhaite remplir</param>
        private static void ValoriserParametrageCalculBalanceDonneesDemandees(ParamCalculBalance paramCalculBalance)
        {
            // Every listed inclusion is forced to true, so detail info, quantities, the P-1
            // result, visas, comments, attachments, movement counts and debit/credit balances are
            // all requested. The screen converter later gates its balance and movement-count
            // fields on ResultatCalculBalanceRules checks applied to this same parameter set.
            paramCalculBalance.DonneesDemandees ??= new DetailDonneesBalance();
            paramCalculBalance.DonneesDemandees.InclureCptInfoDetail = true;
            paramCalculBalance.DonneesDemandees.InclureQuantite = true;
            paramCalculBalance.DonneesDemandees.InclureResultatPPMoins1 = true;
            paramCalculBalance.DonneesDemandees.InclureVisa = true;
            paramCalculBalance.DonneesDemandees.InclureCommentaire = true;
            paramCalculBalance.DonneesDemandees.InclurePieceJointe = true;
            paramCalculBalance.DonneesDemandees.InclureNbMouvements = true;
            paramCalculBalance.DonneesDemandees.InclureSoldeDebitCredit = true;
        }

        /// <summary>
        /// Paramétre le type de commentaire attendu en fonction du mode de fonctionnement de l'application
        /// </summary>
        /// <param name="paramCalculBalance">paramétrage de calcul que l'on souhaite remplir</param>
        private static void ValoriserParametrageCalculBalanceFiltreTypeCommentaire(ParamCalculBalance paramCalculBalance)
        {
            // In the Prestataire operating mode the comments requested are Commun; in every other
            // mode they are Revision. The screen converter applies the same mode test to flag each
            // row's comments.
            paramCalculBalance.TypeCommentaires = ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire
                ? paramCalculBalance.TypeCommentaires = TypeCommentaireAttendu.Commun
                : paramCalculBalance.TypeCommentaires = TypeCommentaireAttendu.Revision;
        }

        /// <summary>
        /// Permet d'initialiser le paramétrage de calcul de la balance en fonction de la durée où l'on souhaite filtré
        /// </summary>
        /// <param name="brParamCalculBalance">BusinessResult contenant le paramétrage de calcul que l'on souhaite remplir</param>
        /// <param name="filtreConsultation">Filtres de consultation que l'utilisateur à définit</param>
        /// <param name="listeIntervCptCycleRevision">Liste des intervalles de compte</param>
        /// <param name="listeCycleRevision">Liste des cycle révision si le calcul se fait à partir de la balance révision</param>
        /// <param name="infoRevisionBalance">Permet de connaître les information concernant la révision sélectionné</param>
        /// <returns>Indique "true" si on peut toujours calculer la balance de révision sinon "false"</returns>
        private static bool ValoriserParametrageCalculBalanceFiltreCompte(BusinessResult<ParamCalculBalance> brParamCalculBalance, CriteresConsultationBalanceUI filtreConsultation, List<IntervalleCompte> listeIntervCptCycleRevision, List<ProgTrvPerioBranche> listeCycleRevision, InfoRevisionPourBalance infoRevisionBalance, IObjectProvider objectModule)
        {
            // The flag starts true. It stays true for Globale, for a General or ParClasse choice
            // without a cycle/class code, and for the General stored-interval path. Only the
            // revision-cycle and class paths can turn it false.
            bool estBalanceRevisionACalculer = true;

            switch (filtreConsultation.TypeBalance)
            {
                case TypeBalance.Globale:
                    // With Tous, every centralising account is selected through a
                    // FiltreCptCentralisateurBalance. Any other mode restricts the balance to the
                    // single range CptDebut to CptFin, taken as typed, without the Tronquer or
                    // CompleterCompte treatment used by the other paths.
                    if (filtreConsultation.ModeFiltreCptCentralisateur == ModeDetailCompte.Tous)
                    {
                        FiltreCptCentralisateurBalance filtreCptCentralisateurBalance = new FiltreCptCentralisateurBalance();
                        filtreCptCentralisateurBalance.FiltreComptesCentralisateur = ModeSelectionPartielleBalance.Toutes;
                        brParamCalculBalance.Value.Filtres.Comptes = filtreCptCentralisateurBalance;
                    }
                    else
                    {
                        FiltreIntervalleCompteBalance filtreIntervalleCompte = new FiltreIntervalleCompteBalance();
                        filtreIntervalleCompte.ListeCompte = new List<IntervalleCompteBalance>();
                        filtreIntervalleCompte.ListeCompte.Add(new IntervalleCompteBalance
                        {
                            CompteDebut = filtreConsultation.CptDebut,
                            CompteFin = filtreConsultation.CptFin
                        });
                        brParamCalculBalance.Value.Filtres.Comptes = filtreIntervalleCompte;
                    }

                    break;
                case TypeBalance.General:
                    // Without a cycle/class code, a General balance gets no account filter at all.
                    // With a code, a non-null list of revision account intervals selects the
                    // revision-cycle path, which itself reads listeCycleRevision. Otherwise the
                    // code is resolved as a stored interval through the intervals provider.
                    if (filtreConsultation.CodeIntervCyclesOuClassesBalance is not null)
                    {
                        if (listeIntervCptCycleRevision is not null)
                            CreerParamCalculBalanceCycleRevision(filtreConsultation,
                                                                 brParamCalculBalance.Value.TailleNumeroCompte.Value,
                                                                 ref estBalanceRevisionACalculer,
                                                                 listeCycleRevision,
                                                                 brParamCalculBalance,
                                                                 infoRevisionBalance);
                        else
                            ValoriserParametrageCalculBalanceFiltreCompteParCycle(brParamCalculBalance,
                                                                                       filtreConsultation,
                                                                                       brParamCalculBalance.Value.TailleNumeroCompte.Value,
                                                                                       objectModule);
                    }
                    break;
                case TypeBalance.ParClasse:
                    // For a class balance the returned flag becomes false when no range results.
                    // This happens when the lookup fails, finds nothing, or finds an interval with
                    // no details.
                    if (filtreConsultation.CodeIntervCyclesOuClassesBalance is not null)
                        estBalanceRevisionACalculer = ValoriserParametrageCalculBalanceFiltreCompteParClasse(brParamCalculBalance, filtreConsultation, objectModule);
                    break;
                default:
                    break;
            }

            return estBalanceRevisionACalculer;
        }

        /// <summary>
        /// Effectue l'initialisation du paramétrage si le calcul de la balance contient les intervalle pour le cycle de révision
        /// </summary>
        /// <param name="brParamCalculBalance">BusinessResult contenant le paramétrage de calcul que l'on souhaite remplir</param>
        /// <param name="filtreConsultation">Filtres de consultation que l'utilisateur à définit</param>
        /// <param name="tailleNumeroCompte">Taille du numéro de compte</param>
        private static void ValoriserParametrageCalculBalanceFiltreCompteParCycle(BusinessResult<ParamCalculBalance> brParamCalculBalance, CriteresConsultationBalanceUI filtreConsultation, int tailleNumeroCompte, IObjectProvider objectModule)
        {
            // The cycle/class code is resolved against the dossier in Filtres.DossierId. The
            // caller has already checked that the code is not null, so GetValueOrDefault returns
            // the chosen code.
            BusinessResult<IntervalleCompte> brIntervalleCompteBalance = objectModule.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description).CodeVersIntervalle(brParamCalculBalance.Value.Filtres.DossierId,
                                                                                                         filtreConsultation.CodeIntervCyclesOuClassesBalance.GetValueOrDefault());
            // Merging copies the lookup outcome into the calculation result. A failed lookup
            // therefore makes IsSuccess false for the whole parameter set returned to the caller.
            brParamCalculBalance.Merge(brIntervalleCompteBalance);

            FiltreIntervalleCompteBalance filtreIntervalleCompte = new FiltreIntervalleCompteBalance();
            filtreIntervalleCompte.ListeCompte = new List<IntervalleCompteBalance>();
            // When the lookup failed or found nothing, the filter below is still assigned, with an
            // empty range list. This path does not lower the calculate flag.
            if (brParamCalculBalance.IsSuccess && brIntervalleCompteBalance.Value is not null)
            {
                foreach (IntervalleDetail interval in brIntervalleCompteBalance.Value.ListeIntervalle)
                {
                    // Each stored interval becomes a range flagged as included, with both bounds
                    // passed through Tronquer using the account-number size given by the caller.
                    filtreIntervalleCompte.ListeCompte.Add(new IntervalleCompteBalance
                    {
                        CompteDebut = interval.CompteDebut.Tronquer(tailleNumeroCompte),
                        CompteFin = interval.CompteFin.Tronquer(tailleNumeroCompte),
                        EstInclusDansIntervalle = true
                    });
                }
            }
            brParamCalculBalance.Value.Filtres.Comptes = filtreIntervalleCompte;
        }

        /// <summary>
        /// Effectue l'initialisation du paramétrage si le calcul de la balance contient les intervalle pour les classes
        /// </summary>
        /// <param name="brParamCalculBalance">BusinessResult contenant le paramétrage de calcul que l'on souhaite remplir</param>
        /// <param name="filtreConsultation">Filtres de consultation que l'utilisateur à définit</param>
        /// <returns>Indique "true" si on peut toujours calculer la balance de révision sinon "false"</returns>
        private static bool ValoriserParametrageCalculBalanceFiltreCompteParClasse(BusinessResult<ParamCalculBalance> brParamCalculBalance, CriteresConsultationBalanceUI filtreConsultation, IObjectProvider objectModule)
        {
            // This is the same interval lookup as the cycle path, with its outcome merged the same
            // way. The difference is the returned flag, which reports whether any range was
            // produced.
            BusinessResult<IntervalleCompte> brIntervalleCompteBalance = objectModule.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description).CodeVersIntervalle(brParamCalculBalance.Value.Filtres.DossierId,
                                                                                                         filtreConsultation.CodeIntervCyclesOuClassesBalance.GetValueOrDefault());
            brParamCalculBalance.Merge(brIntervalleCompteBalance);

            FiltreIntervalleCompteBalance filtreIntervalleCompte = new FiltreIntervalleCompteBalance();
            filtreIntervalleCompte.ListeCompte = new List<IntervalleCompteBalance>();
            if (brParamCalculBalance.IsSuccess && brIntervalleCompteBalance.Value is not null)
            {
                foreach (IntervalleDetail Interval in brIntervalleCompteBalance.Value.ListeIntervalle)
                {
                    // Here the size comes from the dossier context rather than from the parameter
                    // set. CompteDebut uses the ContextDossierCourant instance obtained from
                    // objectModule, and CompteFin uses ContextDossierCourantHelper.Instance.
                    filtreIntervalleCompte.ListeCompte.Add(new IntervalleCompteBalance
                    {
                        CompteDebut = Interval.CompteDebut.Tronquer(objectModule.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte),
                        CompteFin = Interval.CompteFin.Tronquer(ContextDossierCourantHelper.Instance.TailleNumeroCompte),
                        EstInclusDansIntervalle = true
                    });
                }
            }
            brParamCalculBalance.Value.Filtres.Comptes = filtreIntervalleCompte;

            // HasElement is true when at least one range was added. An empty list, caused by a
            // failed lookup or an interval with no details, reaches the caller as
            // estBalanceACalculer false.
            return filtreIntervalleCompte.ListeCompte.HasElement();
        }

        /// <summary>
        /// Effectue l'initialisation du paramétrage pour le détail fiscal gestion
        /// </summary>
        /// <param name="paramCalculBalance">Paramétrage de calcul que l'on souhaite remplir</param>
        /// <param name="modeFiscalGestion">Etat du fiscal gestion demandé par l'utilisateur</param>
        private static void ValoriserParametrageCalculBalanceFiltreModeFiscalGestion(ParamCalculBalance paramCalculBalance, ModeFiscalGestion modeFiscalGestion)
        {
            // Fiscal maps to ModeCalculFiscalGestion.Aucun and Gestion maps to FiscalEtGestion.
            // Any other ModeFiscalGestion value leaves Filtres.ModeFiscalGestion as
            // CreerParametrage set it.
            switch (modeFiscalGestion)
            {
                case ModeFiscalGestion.Fiscal:
                    paramCalculBalance.Filtres.ModeFiscalGestion = ModeCalculFiscalGestion.Aucun;
                    break;
                case ModeFiscalGestion.Gestion:
                    paramCalculBalance.Filtres.ModeFiscalGestion = ModeCalculFiscalGestion.FiscalEtGestion;
                    break;
            }
        }

        /// <summary>
        /// Effectue l'initialisation du paramétrage pour le type de période demandé
        /// </summary>
        /// <param name="paramCalculBalance">Paramétrage de calcul que l'on souhaite remplir</param>
        /// <param name="filtreConsultation">Filtres de consultation que l'utilisateur à définit</param>
        /// <param name="listePeriodeTravail">Liste des période de travail sur laquelle il faudra recherche</param>
        private static void ValoriserParametrageCalculBalanceFiltrePeriode(ParamCalculBalance paramCalculBalance, CriteresConsultationBalanceUI filtreConsultation, List<PeriodeTravail> listePeriodeTravail)
        {
            // Without a situation period, period P is a date range. A missing start or end date is
            // simply not assigned, so that side keeps the default of a new
            // PeriodeIntervalleDateBalance. With a situation period id, the consultation dates are
            // ignored.
            if (filtreConsultation.PeriodeSituationId.IsNullOrEmpty())
            {
                PeriodeIntervalleDateBalance periode = new PeriodeIntervalleDateBalance();
                if (filtreConsultation.DtConsultationDebut.HasValue)
                {
                    periode.DateDebut = filtreConsultation.DtConsultationDebut.Value;
                }

                if (filtreConsultation.DtConsultationFin.HasValue)
                {
                    periode.DateFin = filtreConsultation.DtConsultationFin.Value;
                }
                paramCalculBalance.Filtres.PeriodeP = periode;
            }
            else
            {
                PeriodeDeSituationBalance periode = new PeriodeDeSituationBalance();
                periode.PeriodeId = filtreConsultation.PeriodeSituationId.Value;
                paramCalculBalance.Filtres.PeriodeP = periode;
            }

            // The six relative periods are then looked up in the working-period list. Each call is
            // independent: for example, an active P-1 and an inactive P+1 give a PeriodePMoins1
            // and no PeriodePPlus1.
            AjouterPeriode(TypePeriodeTravail.PPlus1, listePeriodeTravail, paramCalculBalance.Filtres);
            AjouterPeriode(TypePeriodeTravail.PMoins1, listePeriodeTravail, paramCalculBalance.Filtres);
            AjouterPeriode(TypePeriodeTravail.PMoins2, listePeriodeTravail, paramCalculBalance.Filtres);
            AjouterPeriode(TypePeriodeTravail.PMoins3, listePeriodeTravail, paramCalculBalance.Filtres);
            AjouterPeriode(TypePeriodeTravail.PMoins4, listePeriodeTravail, paramCalculBalance.Filtres);
            AjouterPeriode(TypePeriodeTravail.PMoins5, listePeriodeTravail, paramCalculBalance.Filtres);
        }

        /// <summary>
        /// Permettra d'initialiser le filtre concernant les comptes en fonctions du cycle de révision
        /// </summary>
        /// <param name="filtreConsultation">Filtres de consultation que l'utilisateur à définit</param>
        /// <param name="tailleNumeroCompte">Taille du numéro de compte</param>
        /// <param name="estBalanceRevisionACalculer">est-ce que l'ont doit calculer</param>
        /// <param name="listeCycleRevision">liste des cycles de revisions</param>
        /// <param name="br">résultats de l'opération</param>
        /// <param name="infoRevisionBalance">Permet de connaître les information concernant la révision sélectionné</param>
        private static void CreerParamCalculBalanceCycleRevision(CriteresConsultationBalanceUI filtreConsultation, int tailleNumeroCompte, ref bool estBalanceRevisionACalculer, List<ProgTrvPerioBranche> listeCycleRevision, BusinessResult<ParamCalculBalance> br, InfoRevisionPourBalance infoRevisionBalance)
        {
            // The cycle/class code is used as a one-based position in listeCycleRevision, so code
            // 3 selects index 2. A code of 0, or one above the list's count, makes the indexer
            // throw ArgumentOutOfRangeException. The list must therefore line up with the codes
            // offered in the criteria.
            ProgTrvPerioBranche cycleCourant = listeCycleRevision[(int)filtreConsultation.CodeIntervCyclesOuClassesBalance.Value - 1];

            if (cycleCourant is not null)
            {
                // When revision info with a program version is given, the branch matching the
                // cycle's IdFonctionnel decides whether the cycle shows all accounts. This
                // overwrites EstActifVoirTousCpt on the list's own cycle object, so the caller's
                // list sees the change, and the same flag is copied into the filter.
                if (infoRevisionBalance is not null && infoRevisionBalance.ParametrageProgTrvVersion is not null)
                {
                    ProgTrvBranche brancheProgTrv = infoRevisionBalance.ParametrageProgTrvVersion.ListeBranches.Find(p => GuidHelper.IsEqual(p.IdFonctionnel, cycleCourant.IdFonctionnel));

                    if (brancheProgTrv is not null && brancheProgTrv.CaracteristiquesBranche is not null && brancheProgTrv.CaracteristiquesBranche.Proprietes is not null)
                    {
                        cycleCourant.EstActifVoirTousCpt = brancheProgTrv.CaracteristiquesBranche.Proprietes.EstActifVoirTousCpt;
                        br.Value.Filtres.EstCycleRevisionActifVoirTsCpt = cycleCourant.EstActifVoirTousCpt;
                    }
                }

                // The range list is built from the cycle after the flag update above.
                // estBalanceRevisionACalculer is overwritten through the out parameter, whatever
                // value the caller passed in.
                BusinessResult<FiltreIntervalleCompteBalance> brFiltreIntervalleCompteBalance = CreerParametrageCptBalParCycle(filtreConsultation,
                                                                                                 tailleNumeroCompte,
                                                                                                 cycleCourant,
                                                                                                 out estBalanceRevisionACalculer);
                br.Merge(brFiltreIntervalleCompteBalance);

                // The account filter, the cycle id list and the selected cycle id are set only
                // when ranges exist. With an empty list none of these filters is set, and the flag
                // returned is false.
                if (br.IsSuccess && brFiltreIntervalleCompteBalance.Value is not null && !brFiltreIntervalleCompteBalance.Value.ListeCompte.IsNullOrEmpty())
                {
                    br.Value.Filtres.Comptes = brFiltreIntervalleCompteBalance.Value;
                    // The id list is taken from the whole listeCycleRevision, in list order, not
                    // only from the selected cycle.
                    br.Value.Filtres.ListeIdFonctionnelCycleProgTrvP = new List<Guid>(listeCycleRevision.Select(cycleDeLaListe => cycleDeLaListe.IdFonctionnel));
                    br.Value.Filtres.IdFonctionnelCycleRevision = cycleCourant.IdFonctionnel;
                }
            }
        }

        /// <summary>
        /// Permet d'initialiser le paramétrage de calcul de la balance dans le cas ou l'on souhaite effectué un filtre au niveau des comptes, par cycle de révision
        /// </summary>
        /// <param name="filtreConsultation">Filtres de consultation que l'utilisateur à définit</param>
        /// <param name="tailleNumeroCompte">Taille du numéro de compte</param>
        /// <param name="cycleCourant">Le cyle que l'on est en train d'évaluer</param>
        /// <returns>Retourne le résulat de l'opération</returns>
        private static BusinessResult<FiltreIntervalleCompteBalance> CreerParametrageCptBalParCycle(CriteresConsultationBalanceUI filtreConsultation, int tailleNumeroCompte, ProgTrvPerioBranche cycleCourant, out bool estBalanceRevisionACalculer)
        {
            BusinessResult<FiltreIntervalleCompteBalance> brFiltreIntervalleCompteBalance = new BusinessResult<FiltreIntervalleCompteBalance>();
            brFiltreIntervalleCompteBalance.Value = new FiltreIntervalleCompteBalance();
            brFiltreIntervalleCompteBalance.Value.ListeCompte = new List<IntervalleCompteBalance>();
            estBalanceRevisionACalculer = true;

            // A cycle marked to show all accounts ignores its own intervals and uses the user's
            // CptDebut to CptFin range, without the included flag. Otherwise each cycle interval
            // is completed to tailleNumeroCompte by CompleterCompte: the start with
            // CaractereCompletionCompte0 and the end with CaractereCompletionCompte9.
            if (cycleCourant.EstActifVoirTousCpt)
            {
                brFiltreIntervalleCompteBalance.Value.ListeCompte.Add(new IntervalleCompteBalance
                {
                    CompteDebut = filtreConsultation.CptDebut,
                    CompteFin = filtreConsultation.CptFin,
                });
            }
            else if (!cycleCourant.ListeIntervCpt.IsNullOrEmpty())
            {
                IntervalleCompteBalance intervalle = null;

                foreach (ProgTrvPerioBrancheIntervCpt intervCpt in cycleCourant.ListeIntervCpt)
                {
                    intervalle = new IntervalleCompteBalance();
                    intervalle.CompteDebut = CompteRules.CompleterCompte(intervCpt.CptDebut, CompteRules.CaractereCompletionCompte0, tailleNumeroCompte);
                    intervalle.CompteFin = CompteRules.CompleterCompte(intervCpt.CptFin, CompteRules.CaractereCompletionCompte9, tailleNumeroCompte);
                    intervalle.EstInclusDansIntervalle = true;
                    brFiltreIntervalleCompteBalance.Value.ListeCompte.Add(intervalle);
                }
            }
            else
            {
                // A cycle that has no intervals and does not show all accounts yields an empty
                // list, so it is reported as not calculable.
                estBalanceRevisionACalculer = false;
            }

            // Whatever branch ran, an empty range list sets the flag to false. The out value is
            // therefore true only when at least one range was produced.
            if (brFiltreIntervalleCompteBalance.Value.ListeCompte.IsNullOrEmpty())
            {
                estBalanceRevisionACalculer = false;
            }

            return brFiltreIntervalleCompteBalance;
        }
        #endregion
        #region A supprimer

        /// <summary>
        /// Retourne le montant en fonction du flag si SoldeANouveau est exclu
        /// </summary>
        /// <param name="montantHorsAN">montant HorsAN</param>
        /// <param name="montantAN">Montant AN</param>
        /// <param name="estSoldeANouveauExclus">Exclu les AN de la recherche</param>
        /// <returns>Montant</returns>
        public static decimal MontantEtANExclus(decimal montantHorsAN, decimal montantAN, bool estSoldeANouveauExclus)
        {
            // For example, hors-AN 1000 and AN 250 give 1250 when opening balances are included,
            // and 1000 when they are excluded.
            return estSoldeANouveauExclus ? montantHorsAN : montantHorsAN + montantAN;
        }

        /// <summary>
        /// Calcule le solde pour la Pmoins2, Pmoins3, Pmoins4 et PMoins5
        /// </summary>
        /// <param name="periode">Période à calculer</param>
        /// <param name="parametreCalcul">Param du calcul de Balance souhaité</param>
        /// <param name="ligne">Ligne de résutats</param>
        /// <param name="compteConsultationBalance">Compte de la grille</param>
        private static void RenseignerSoldePMoinsx(PeriodeCalculBalance periode, ParamCalculBalance parametreCalcul, TraducteurLigneCalculBalanceRules ligne, CompteConsultationBalanceUI compteConsultationBalance)
        {
            decimal? soldeDebiteur;
            decimal? soldeCrediteur;

            // Each period from P-2 to P-5 is filled only when ExistePeriode reports it in the
            // calculation; otherwise its field keeps the 0 from InitialiserMontants.
            if (ResultatCalculBalanceRules.ExistePeriode(periode, parametreCalcul))
            {
                switch (periode)
                {
                    case PeriodeCalculBalance.PMoins2:
                        soldeDebiteur = ligne.SoldeDebiteur(periode);
                        soldeCrediteur = ligne.SoldeCrediteur(periode);
                        // The balance is debit minus credit. It is null if either side is null,
                        // and null again when the difference is zero. For example, debit 900 and
                        // credit 900 give null, while debit 900 and credit 400 give 500.
                        compteConsultationBalance.SoldePMoins2 = ValeurOuNullSiEgalZero(((soldeDebiteur == null) || (soldeCrediteur == null)) ? (decimal?)null : (soldeDebiteur - soldeCrediteur));
                        break;
                    case PeriodeCalculBalance.PMoins3:
                        soldeDebiteur = ligne.SoldeDebiteur(periode);
                        soldeCrediteur = ligne.SoldeCrediteur(periode);
                        compteConsultationBalance.SoldePMoins3 = ValeurOuNullSiEgalZero(((soldeDebiteur == null) || (soldeCrediteur == null)) ? (decimal?)null : (soldeDebiteur - soldeCrediteur));
                        break;
                    case PeriodeCalculBalance.PMoins4:
                        soldeDebiteur = ligne.SoldeDebiteur(periode);
                        soldeCrediteur = ligne.SoldeCrediteur(periode);
                        compteConsultationBalance.SoldePMoins4 = ValeurOuNullSiEgalZero(((soldeDebiteur == null) || (soldeCrediteur == null)) ? (decimal?)null : (soldeDebiteur - soldeCrediteur));
                        break;
                    case PeriodeCalculBalance.PMoins5:
                        soldeDebiteur = ligne.SoldeDebiteur(periode);
                        soldeCrediteur = ligne.SoldeCrediteur(periode);
                        compteConsultationBalance.SoldePMoins5 = ValeurOuNullSiEgalZero(((soldeDebiteur == null) || (soldeCrediteur == null)) ? (decimal?)null : (soldeDebiteur - soldeCrediteur));
                        break;
                }

            }
        }

        /// <summary>
        /// Convertit le moteur de calcul de balance en objet de consultation UI
        /// </summary>
        /// <param name="resultatCalculBalance">Résutats du calcul de balance à convertir</param>
        /// <param name="parametreCalcul">Param du calcul initial de la balance</param>
        /// <param name="periodeId">Identifiant de la période associée à la future balance</param>
        /// <param name="estIsarevise">Calcul issu d'Isarévise ? Oui/Non/NC</param>
        /// <returns>Un objet BusinessResult contenant un object de consultation pour un visuel</returns>
        /// doitGererFiscalGestion: si on doit récupérer les valeurs GE / FI
        public static BusinessResult<ConsultationBalanceUI> ConvertirResultatCalculBalanceVersConsultationBalanceVisuel(ResultatCalculBalance resultatCalculBalance, ParamCalculBalance parametreCalcul, Guid periodeId, bool? estIsarevise, bool doitGererFiscalGestion)
        {
            // The balance counts as centralised when a Regroupement exists with a mode other than
            // Toutes. In that case a line whose account id or exercise id cannot be read becomes a
            // reported error instead of an exception.
            bool estBalanceParModeCentralisateur = parametreCalcul.Regroupement is not null
                                                  && parametreCalcul.Regroupement.ModeDetailCentralisateur != ModeSelectionPartielleBalance.Toutes;
            BusinessResult<ConsultationBalanceUI> visuelBR = new BusinessResult<ConsultationBalanceUI>();
            visuelBR.Value = new ConsultationBalanceUI();
            visuelBR.Value.Key = Guid.NewGuid();
            visuelBR.Value.Comptes = new List<CompteConsultationBalanceUI>();
            visuelBR.Value.Resultats = new ResultatConsultationBalanceUI();
            visuelBR.Value.Resultats.Key = Guid.NewGuid();

            // The reader is disposed when the loop ends or an exception escapes. The loop stops at
            // the first null line, or as soon as an error makes visuelBR unsuccessful.
            using (LecteurCalculBalanceRules lecteurRetourBalance = new LecteurCalculBalanceRules(resultatCalculBalance))
            {
                // The revision-access right is read once, before the loop, and passed to
                // InitialiserMontants for every row, where it seeds that row's comment object.
                bool droitSurIsarevise = Transverses.Droits.ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Revision.RevisionAccesIsarevise);
                CompteConsultationBalanceUI compteConsultationBalance;
                CompteConsultationBalanceUI compteConsultationBalancePrecedente = null;
                // compteActuel holds the code of the centralising account whose auxiliary copy is
                // still pending. It is set when a centralising row starts a new code, and emptied
                // when two consecutive rows share an account id.
                string compteActuel = String.Empty;
                TraducteurLigneCalculBalanceRules ligne = lecteurRetourBalance.LireLigneBalance();

                while (ligne is not null && visuelBR.IsSuccess)
                {
                    // Each result line yields a fresh row with its own key. Rows sharing an
                    // account id stay separate in the list and are combined only through the
                    // cumulation calls further down.
                    compteConsultationBalance = new CompteConsultationBalanceUI();
                    compteConsultationBalance.Key = Guid.NewGuid();

                    try
                    {
                        // Reading the id can throw InvalidCastException. The catch turns it into
                        // an error only for a centralised balance; otherwise it rethrows, and the
                        // exception leaves the method.
                        compteConsultationBalance.CompteId = ligne.CompteId;
                    }
                    catch (InvalidCastException) //Si moteur intégré TypeCompte sera Null, pas d'Identifiant
                    {
                        if (estBalanceParModeCentralisateur)
                        {
                            // Adding the error makes IsSuccess false. The row is abandoned, the
                            // loop ends, and the list is cleared after the loop.
                            visuelBR.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalanceForm.AnomalieAuxiliaireCentralisateurFmt", ligne.CompteTri));
                        }
                        else
                        {
                            throw;
                        }
                    }

                    if (visuelBR.IsSuccess)
                    {
                        try
                        {
                            // The exercise id is handled the same way, except that outside a
                            // centralised balance a new InvalidCastException is thrown. It carries
                            // the account sort key and keeps the original exception as its inner
                            // exception.
                            compteConsultationBalance.CompteExerciceId = ligne.ExerciceId;
                        }
                        catch (InvalidCastException exInvalidCast)
                        {
                            if (estBalanceParModeCentralisateur)
                            {
                                string modeCalculBalance = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Balances.FiltreBalanceControl.CompteAuxiliaireDetailes");
                                visuelBR.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalanceForm.AnomalieSelectionEtRegroupementFmt", modeCalculBalance, ligne.CompteTri));
                            }
                            else
                            {
                                throw new InvalidCastException(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalanceForm.AnomalieTFS92578Fmt", ligne.CompteTri), exInvalidCast);
                            }
                        }

                        if (visuelBR.IsSuccess)
                        {
                            if (ligne.TypeSoldeAttenduId.HasValue)
                            {
                                compteConsultationBalance.TypeSoldeAttenduId = ligne.TypeSoldeAttenduId.Value;
                            }
                            else
                            {
                                // A line without an expected balance type defaults to debit.
                                compteConsultationBalance.TypeSoldeAttenduId = TypeSoldeAttendu.Debiteur;
                            }

                            compteConsultationBalance.CompteTri = ligne.CompteTri;
                            compteConsultationBalance.EstVisibleFiltreSecondaire = true;

                            compteConsultationBalance.CompteType = ligne.TypeCptId;
                            compteConsultationBalance.CompteCodeAlpha = ligne.CodeAlpha;
                            compteConsultationBalance.CompteCentralisateur = ligne.CompteCentralisateur;
                            compteConsultationBalance.CompteLibelle = ligne.Libelle;
                            compteConsultationBalance.CompteCode = ligne.Compte;
                            compteConsultationBalance.CompteUnite1 = ligne.Unite1;
                            compteConsultationBalance.CompteUnite2 = ligne.Unite2;

                            // All amounts are zeroed and the comment object is created before any
                            // assignment. A field not reassigned below, such as the debit/credit
                            // balances when ExisteSoldeDebitCredit is false or the P+1 fields when
                            // that period is absent, therefore shows 0 rather than null.
                            InitialiserMontants(compteConsultationBalance, droitSurIsarevise);

                            // Missing amounts count as zero here. The movement and opening amounts
                            // are then stored as null when zero, so an account with 0 credit shows
                            // an empty cell rather than 0.
                            decimal montantHorsANCredit = ligne.MontantHorsANCredit(PeriodeCalculBalance.P).GetValueOrDefault();
                            decimal montantHorsANDebit = ligne.MontantHorsANDebit(PeriodeCalculBalance.P).GetValueOrDefault();
                            decimal montantANCredit = ligne.MontantANCredit(PeriodeCalculBalance.P).GetValueOrDefault();
                            decimal montantANDebit = ligne.MontantANDebit(PeriodeCalculBalance.P).GetValueOrDefault();
                            compteConsultationBalance.PMvtsCredit = ValeurOuNullSiEgalZero(montantHorsANCredit);
                            compteConsultationBalance.PMvtsDebit = ValeurOuNullSiEgalZero(montantHorsANDebit);
                            compteConsultationBalance.PANCredit = ValeurOuNullSiEgalZero(montantANCredit);
                            compteConsultationBalance.PANDebit = ValeurOuNullSiEgalZero(montantANDebit);
                            // Cumulatives add the opening balance unless it is excluded. For
                            // example, movements of 1000 credit and an opening balance of 200
                            // credit give PCumulCredit 1200, or 1000 when EstSoldeANouveauExclus
                            // is true.
                            compteConsultationBalance.PCumulCredit = ValeurOuNullSiEgalZero(MontantEtANExclus(montantHorsANCredit, montantANCredit, parametreCalcul.Filtres.EstSoldeANouveauExclus));
                            compteConsultationBalance.PCumulDebit = ValeurOuNullSiEgalZero(MontantEtANExclus(montantHorsANDebit, montantANDebit, parametreCalcul.Filtres.EstSoldeANouveauExclus));

                            if (ResultatCalculBalanceRules.ExisteSoldeDebitCredit(parametreCalcul))
                            {
                                compteConsultationBalance.PSoldeCredit = ValeurOuNullSiEgalZero(ligne.SoldeCrediteur(PeriodeCalculBalance.P));
                                compteConsultationBalance.PSoldeDebit = ValeurOuNullSiEgalZero(ligne.SoldeDebiteur(PeriodeCalculBalance.P));
                            }

                            // The balance is computed only when a cumulative side exists, with a
                            // null side counting as zero. For example, PCumulDebit 1200 and
                            // PCumulCredit null give PSolde 1200. When both sides are null, PSolde
                            // keeps the 0 from InitialiserMontants.
                            if (compteConsultationBalance.PCumulCredit.HasValue || compteConsultationBalance.PCumulDebit.HasValue)
                            {
                                compteConsultationBalance.PSolde = compteConsultationBalance.PCumulDebit.GetValueOrDefault(0) - compteConsultationBalance.PCumulCredit.GetValueOrDefault(0);
                            }

                            compteConsultationBalance.PQuantite1 = ValeurOuNullSiEgalZero(ligne.Quantite1P);
                            compteConsultationBalance.PQuantite2 = ValeurOuNullSiEgalZero(ligne.Quantite2P);

                            if (ResultatCalculBalanceRules.ExisteNbMouvements(parametreCalcul))
                            {
                                // PNbMvts adds the opening-balance movements unless they are
                                // excluded. For example, 12 ordinary movements and 1 opening
                                // movement give 13, or 12 when the exclusion is on.
                                compteConsultationBalance.PNbMvtsHorsAN = ligne.NbMouvementsHorsAN(PeriodeCalculBalance.P);
                                compteConsultationBalance.PNbMvts = compteConsultationBalance.PNbMvtsHorsAN
                                                                   + (!parametreCalcul.Filtres.EstSoldeANouveauExclus ? ligne.NbMouvementsAN(PeriodeCalculBalance.P) : 0);
                            }

                            // Visas and the attachment flag read here are replaced by the
                            // complement step below when the previous row has the same account id.
                            // ListeDocument is called twice: once for the null check and once for
                            // HasElement.
                            compteConsultationBalance.ListeCptPerioVisa = ligne.ListeVisa();
                            compteConsultationBalance.PossedeDocumentAssocie = ligne.ListeDocument() is not null && ligne.ListeDocument().HasElement();

                            if (doitGererFiscalGestion)
                            {
                                // The fiscal and management cumulatives follow the same
                                // opening-balance rule as the P amounts. They use the
                                // ModeFiscalGestion stored when the parameters were built.
                                compteConsultationBalance.PCumulCreditFiscal = ValeurOuNullSiEgalZero(MontantEtANExclus(ligne.MontantFiscalHorsANCredit(PeriodeCalculBalance.P, parametreCalcul.Filtres.ModeFiscalGestion).GetValueOrDefault(),
                                                                                             ligne.MontantFiscalANCredit(PeriodeCalculBalance.P, parametreCalcul.Filtres.ModeFiscalGestion).GetValueOrDefault(),
                                                                                             parametreCalcul.Filtres.EstSoldeANouveauExclus));
                                compteConsultationBalance.PCumulDebitFiscal = ValeurOuNullSiEgalZero(MontantEtANExclus(ligne.MontantFiscalHorsANDebit(PeriodeCalculBalance.P, parametreCalcul.Filtres.ModeFiscalGestion).GetValueOrDefault(),
                                                                                             ligne.MontantFiscalANDebit(PeriodeCalculBalance.P, parametreCalcul.Filtres.ModeFiscalGestion).GetValueOrDefault(),
                                                                                             parametreCalcul.Filtres.EstSoldeANouveauExclus));

                                compteConsultationBalance.PCumulCreditGestion = ValeurOuNullSiEgalZero(MontantEtANExclus(ligne.MontantGestionHorsANCredit(PeriodeCalculBalance.P, parametreCalcul.Filtres.ModeFiscalGestion).GetValueOrDefault(),
                                                                                              ligne.MontantGestionANCredit(PeriodeCalculBalance.P, parametreCalcul.Filtres.ModeFiscalGestion).GetValueOrDefault(),
                                                                                              parametreCalcul.Filtres.EstSoldeANouveauExclus));
                                compteConsultationBalance.PCumulDebitGestion = ValeurOuNullSiEgalZero(MontantEtANExclus(ligne.MontantGestionHorsANDebit(PeriodeCalculBalance.P, parametreCalcul.Filtres.ModeFiscalGestion).GetValueOrDefault(),
                                                                                              ligne.MontantGestionANDebit(PeriodeCalculBalance.P, parametreCalcul.Filtres.ModeFiscalGestion).GetValueOrDefault(),
                                                                                              parametreCalcul.Filtres.EstSoldeANouveauExclus));
                            }

                            // P+1 and P-1 are filled only when the calculation contains those
                            // periods. For P-2 to P-5, the same check runs inside
                            // RenseignerSoldePMoinsx.
                            if (ResultatCalculBalanceRules.ExistePeriode(PeriodeCalculBalance.PPlus1, parametreCalcul))
                            {
                                ValoriserInfoPPlus1(parametreCalcul, compteConsultationBalance, ligne);
                            }

                            if (ResultatCalculBalanceRules.ExistePeriode(PeriodeCalculBalance.PMoins1, parametreCalcul))
                            {
                                ValoriserInfoPMoins1(parametreCalcul, compteConsultationBalance, ligne, doitGererFiscalGestion);
                            }

                            RenseignerSoldePMoinsx(PeriodeCalculBalance.PMoins2, parametreCalcul, ligne, compteConsultationBalance);
                            RenseignerSoldePMoinsx(PeriodeCalculBalance.PMoins3, parametreCalcul, ligne, compteConsultationBalance);
                            RenseignerSoldePMoinsx(PeriodeCalculBalance.PMoins4, parametreCalcul, ligne, compteConsultationBalance);
                            RenseignerSoldePMoinsx(PeriodeCalculBalance.PMoins5, parametreCalcul, ligne, compteConsultationBalance);

                            compteConsultationBalance.CommentairesCompte.EstPrest = ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire;
                            // CommentairesCompte.Solde is credit minus debit, the opposite sign of
                            // PSolde. For example, PSoldeCredit 300 and PSoldeDebit null give 300.
                            compteConsultationBalance.CommentairesCompte.Solde = compteConsultationBalance.PSoldeCredit.GetValueOrDefault() - compteConsultationBalance.PSoldeDebit.GetValueOrDefault();
                            compteConsultationBalance.CommentairesCompte.PeriodeId = periodeId;
                            compteConsultationBalance.CommentairesCompte.CompteId = compteConsultationBalance.CompteId;
                            compteConsultationBalance.CommentairesCompte.ExerciceId = compteConsultationBalance.CompteExerciceId;

                            // A null association flag is treated as not associated.
                            if (estIsarevise.HasValue)
                            {
                                compteConsultationBalance.CommentairesCompte.EstAssocieIsarevise = (bool)estIsarevise;
                            }
                            else
                            {
                                compteConsultationBalance.CommentairesCompte.EstAssocieIsarevise = false;
                            }

                            // This call runs after the comment object is filled and before the
                            // grouping logic. It compares account ids with the previous row and
                            // can swap in that row's visas, attachment flag and comment object,
                            // discarding the values just set.
                            ValoriserComplementCompteConsultationBalanceUI(periodeId, compteConsultationBalance, ligne, compteConsultationBalancePrecedente);

                            // Grouping applies only in CentrauxEtAux mode, which
                            // CreerParametrageCalculBalance sets when ModeDetailCompte.Non is
                            // chosen. In every other mode, rows are added in reading order and
                            // nothing is merged or copied.
                            if (parametreCalcul.Regroupement is not null
                                && parametreCalcul.Regroupement.ModeDetailCentralisateur == ModeSelectionPartielleBalance.CentrauxEtAux)
                            {
                                if (compteConsultationBalancePrecedente is not null) //Détaillé est coché
                                {
                                    // A centralising row whose code differs from the previous
                                    // row's code first flushes a pending auxiliary copy of the
                                    // previous row. It then becomes the new pending code.
                                    if (compteConsultationBalance.CompteType == TypeCompte.Centralisateur
                                        && !String.Equals(compteConsultationBalance.CompteCode, compteConsultationBalancePrecedente.CompteCode, StringComparison.Ordinal))
                                    {
                                        // The copy is added when the previous row is the pending
                                        // centralising account, which means no row with its
                                        // account id followed it. The copy goes into the list
                                        // before the current row.
                                        if (!String.IsNullOrEmpty(compteActuel) && String.Equals(compteActuel, compteConsultationBalancePrecedente.CompteCode, StringComparison.Ordinal))
                                        {
                                            visuelBR.Value.Comptes.Add(CreerAuxiliairePourCentralisateur(compteConsultationBalancePrecedente));
                                        }

                                        compteActuel = compteConsultationBalance.CompteCode;
                                    }

                                    // Consecutive rows with the same account id are merged. If the
                                    // previous row is auxiliary, it receives the current row's
                                    // amounts; if it is centralising, the current row receives the
                                    // previous row's amounts. The pending code is cleared, so that
                                    // pair gets no auxiliary copy, and both rows are still added
                                    // to the list.
                                    if (Object.Equals(compteConsultationBalancePrecedente.CompteId, compteConsultationBalance.CompteId))
                                    {
                                        compteActuel = String.Empty;

                                        if (compteConsultationBalancePrecedente.CompteType == TypeCompte.Auxiliaire)
                                        {
                                            CumulerCompteConsultationBalanceUI(compteConsultationBalancePrecedente, compteConsultationBalance, parametreCalcul, doitGererFiscalGestion);
                                        }
                                        else if (compteConsultationBalancePrecedente.CompteType == TypeCompte.Centralisateur)
                                        {
                                            CumulerCompteConsultationBalanceUI(compteConsultationBalance, compteConsultationBalancePrecedente, parametreCalcul, doitGererFiscalGestion);
                                        }
                                    }
                                    else if (!String.IsNullOrEmpty(compteActuel) && String.Equals(compteActuel, compteConsultationBalancePrecedente.CompteCode, StringComparison.Ordinal))
                                    {
                                        // A row with another account id, following a pending
                                        // centralising account, gets that account's auxiliary copy
                                        // inserted before it.
                                        visuelBR.Value.Comptes.Add(CreerAuxiliairePourCentralisateur(compteConsultationBalancePrecedente));
                                    }
                                }
                                else //Détaillé est pas coché
                                {
                                    // For the first row there is nothing to compare with, so a
                                    // centralising account simply becomes the pending code.
                                    if (compteConsultationBalance.CompteType == TypeCompte.Centralisateur)
                                    {
                                        compteActuel = compteConsultationBalance.CompteCode;
                                    }
                                }
                            }

                            // The row is added after any auxiliary copy of the previous row, so
                            // each copy sits directly after its centralising account.
                            visuelBR.Value.Comptes.Add(compteConsultationBalance);

                            // The next line is read inside the loop body, so the check below can
                            // still add a copy when the last row read is a centralising account
                            // that no row followed.
                            ligne = lecteurRetourBalance.LireLigneBalance();

                            //Si est pas détaillé et qu'on est sur le dernier compte et que le dernier compte était auxiliaire avec son centralisateur d'utilisé
                            if (ligne is null
                                && !String.IsNullOrEmpty(compteActuel)
                                && String.Equals(compteActuel, compteConsultationBalance.CompteCode, StringComparison.Ordinal))
                            {
                                // For example, if the final line is a centralising row with code C
                                // and nothing followed it, its auxiliary copy is appended after
                                // it.
                                visuelBR.Value.Comptes.Add(CreerAuxiliairePourCentralisateur(compteConsultationBalance));
                            }

                            // The row becomes the previous row for the next iteration, including
                            // when its amounts were merged into another row.
                            compteConsultationBalancePrecedente = compteConsultationBalance;
                        }
                    }
                }
            }

            if (!visuelBR.IsSuccess)
            {
                // On any error the rows already built are dropped. The caller gets either a
                // complete list or an empty list with the errors.
                visuelBR.Value.Comptes.Clear();
            }

            return visuelBR;
        }

        /// <summary>
        /// Méthode permettant de créer un auxiliaire si l'utilisateur demande un balance du cas général avec uniquement les centraux
        /// </summary>
        /// <param name="compteCentralisateur">le compte central dont il faudra créer l'auxiliaire</param>
        /// <returns>l'auxiliaire créé</returns>
        private static CompteConsultationBalanceUI CreerAuxiliairePourCentralisateur(CompteConsultationBalanceUI compteCentralisateur)
        {
            CompteConsultationBalanceUI compteAuxiliaire = new CompteConsultationBalanceUI();
            // The centralising row is copied into a new object through CloneableManager.DeepCopy,
            // and only CompteType is then changed, to Auxiliaire.
            Data.CloneableManager.DeepCopy(compteCentralisateur, compteAuxiliaire);
            compteAuxiliaire.CompteType = TypeCompte.Auxiliaire;

            return compteAuxiliaire;
        }

        /// <summary>
        /// Méthode permettant de cumuler deux compteConsultationBalanceUI lorsqu'il faut faire le regroupement sur les centraux
        /// </summary>
        /// <param name="compteCumulant">Le compte cumulant</param>
        /// <param name="compteACumule">Le compte à cumuler</param>
        private static void CumulerCompteConsultationBalanceUI(CompteConsultationBalanceUI compteCumulant,
                                                               CompteConsultationBalanceUI compteACumule,
                                                               ParamCalculBalance parametreCalcul,
                                                               bool doitGererFiscalGestion)
        {
            // P cumulation runs unconditionally. P+1 and P-1 check their own period presence, P-2
            // to P-5 add any non-null balance, and fiscal/management figures are added only when
            // the caller handles them.
            CumulerCompteConsultationBalanceUIPeriodeP(compteCumulant, compteACumule, parametreCalcul);
            CumulerCompteConsultationBalanceUIPeriodePPlus1(compteCumulant, compteACumule, parametreCalcul);
            CumulerCompteConsultationBalanceUIPeriodePMoins1(compteCumulant, compteACumule, parametreCalcul);
            CumulerCompteConsultationBalanceUIPeriodePMoins2a5(compteCumulant, compteACumule);

            if (doitGererFiscalGestion)
            {
                CumulerCompteConsultationBalanceUIPeriodeFiscalGestion(compteCumulant, compteACumule, parametreCalcul);
            }
        }

        /// <summary>
        /// Méthode permettant de cumuler deux compteConsultationBalanceUI lorsqu'il faut faire le regroupement sur les centraux pour fiscal gestion
        /// </summary>
        /// <param name="compteCumulant">Le compte cumulant</param>
        /// <param name="compteACumule">Le compte à cumuler</param>
        /// <param name="parametreCalcul">param de calcul</param>
        private static void CumulerCompteConsultationBalanceUIPeriodeFiscalGestion(CompteConsultationBalanceUI compteCumulant,
                                                                                  CompteConsultationBalanceUI compteACumule,
                                                                                  ParamCalculBalance parametreCalcul)
        {
            // Période P
            if (compteACumule.PCumulCreditFiscal != null)
            {
                // Each fiscal or management figure of the accumulated row is added only when it
                // has a value, with a null on the receiving side counting as zero. For example,
                // null plus 150 gives 150.
                compteCumulant.PCumulCreditFiscal = compteCumulant.PCumulCreditFiscal.GetValueOrDefault(0) + compteACumule.PCumulCreditFiscal;
            }
            if (compteACumule.PCumulDebitFiscal != null)
            {
                compteCumulant.PCumulDebitFiscal = compteCumulant.PCumulDebitFiscal.GetValueOrDefault(0) + compteACumule.PCumulDebitFiscal;
            }
            if (compteACumule.PCumulCreditGestion != null)
            {
                compteCumulant.PCumulCreditGestion = compteCumulant.PCumulCreditGestion.GetValueOrDefault(0) + compteACumule.PCumulCreditGestion;
            }
            if (compteACumule.PCumulDebitGestion != null)
            {
                compteCumulant.PCumulDebitGestion = compteCumulant.PCumulDebitGestion.GetValueOrDefault(0) + compteACumule.PCumulDebitGestion;
            }

            // The P-1 fiscal and management figures follow the same rule, but only when the
            // calculation contains P-1.
            if (ResultatCalculBalanceRules.ExistePeriode(PeriodeCalculBalance.PMoins1, parametreCalcul))
            {
                // Période P-1
                if (compteACumule.PMoins1CumulCreditFiscal != null)
                {
                    compteCumulant.PMoins1CumulCreditFiscal = compteCumulant.PMoins1CumulCreditFiscal.GetValueOrDefault(0) + compteACumule.PMoins1CumulCreditFiscal;
                }
                if (compteACumule.PMoins1CumulDebitFiscal != null)
                {
                    compteCumulant.PMoins1CumulDebitFiscal = compteCumulant.PMoins1CumulDebitFiscal.GetValueOrDefault(0) + compteACumule.PMoins1CumulDebitFiscal;
                }
                if (compteACumule.PMoins1CumulCreditGestion != null)
                {
                    compteCumulant.PMoins1CumulCreditGestion = compteCumulant.PMoins1CumulCreditGestion.GetValueOrDefault(0) + compteACumule.PMoins1CumulCreditGestion;
                }
                if (compteACumule.PMoins1CumulDebitGestion != null)
                {
                    compteCumulant.PMoins1CumulDebitGestion = compteCumulant.PMoins1CumulDebitGestion.GetValueOrDefault(0) + compteACumule.PMoins1CumulDebitGestion;
                }
            }
        }

        /// <summary>
        /// Méthode permettant de cumuler deux compteConsultationBalanceUI lorsqu'il faut faire le regroupement sur les centraux pour la période P
        /// </summary>
        /// <param name="compteCumulant">Le compte cumulant</param>
        /// <param name="compteACumule">Le compte à cumuler</param>
        /// <param name="parametreCalcul">param de calcul</param>
        private static void CumulerCompteConsultationBalanceUIPeriodeP(CompteConsultationBalanceUI compteCumulant,
                                                                      CompteConsultationBalanceUI compteACumule,
                                                                      ParamCalculBalance parametreCalcul)
        {
            // For every amount, a null on the accumulated row leaves the receiving value
            // unchanged, while a null on the receiving row counts as zero. For example, a
            // receiving PMvtsDebit of 300 plus an accumulated 200 gives 500.
            if (compteACumule.PMvtsCredit != null)
            {
                compteCumulant.PMvtsCredit = compteCumulant.PMvtsCredit.GetValueOrDefault(0) + compteACumule.PMvtsCredit;
            }
            if (compteACumule.PMvtsDebit != null)
            {
                compteCumulant.PMvtsDebit = compteCumulant.PMvtsDebit.GetValueOrDefault(0) + compteACumule.PMvtsDebit;
            }
            if (compteACumule.PANCredit != null)
            {
                compteCumulant.PANCredit = compteCumulant.PANCredit.GetValueOrDefault(0) + compteACumule.PANCredit;
            }
            if (compteACumule.PANDebit != null)
            {
                compteCumulant.PANDebit = compteCumulant.PANDebit.GetValueOrDefault(0) + compteACumule.PANDebit;
            }
            if (compteACumule.PCumulCredit != null)
            {
                compteCumulant.PCumulCredit = compteCumulant.PCumulCredit.GetValueOrDefault(0) + compteACumule.PCumulCredit;
            }
            if (compteACumule.PCumulDebit != null)
            {
                compteCumulant.PCumulDebit = compteCumulant.PCumulDebit.GetValueOrDefault(0) + compteACumule.PCumulDebit;
            }
            // Debit/credit balances are summed only when those balances exist in the calculation,
            // which is the same check used when they were filled.
            if (ResultatCalculBalanceRules.ExisteSoldeDebitCredit(parametreCalcul))
            {
                if (compteACumule.PSoldeCredit != null)
                {
                    compteCumulant.PSoldeCredit = compteCumulant.PSoldeCredit.GetValueOrDefault(0) + compteACumule.PSoldeCredit;
                }
                if (compteACumule.PSoldeDebit != null)
                {
                    compteCumulant.PSoldeDebit = compteCumulant.PSoldeDebit.GetValueOrDefault(0) + compteACumule.PSoldeDebit;
                }
            }
            // The balance is summed when either row has a cumulative amount, with the receiving
            // PSolde counting as zero when null. For example, 500 plus -200 gives 300.
            if (compteCumulant.PCumulCredit != null || compteCumulant.PCumulDebit != null || compteACumule.PCumulCredit != null || compteACumule.PCumulDebit != null)
            {
                compteCumulant.PSolde = compteCumulant.PSolde.GetValueOrDefault(0) + compteACumule.PSolde;
            }
            if (compteACumule.PQuantite1 != null)
            {
                compteCumulant.PQuantite1 = compteCumulant.PQuantite1.GetValueOrDefault(0) + compteACumule.PQuantite1;
            }
            if (compteACumule.PQuantite2 != null)
            {
                compteCumulant.PQuantite2 = compteCumulant.PQuantite2.GetValueOrDefault(0) + compteACumule.PQuantite2;
            }
            // Movement counts are added directly, under the same request check used when they were
            // filled.
            if (ResultatCalculBalanceRules.ExisteNbMouvements(parametreCalcul))
            {
                compteCumulant.PNbMvtsHorsAN += compteACumule.PNbMvtsHorsAN;
                compteCumulant.PNbMvts += compteACumule.PNbMvts;
            }
        }

        /// <summary>
        /// Méthode permettant de cumuler deux compteConsultationBalanceUI lorsqu'il faut faire le regroupement sur les centraux pour la période P+1
        /// </summary>
        /// <param name="compteCumulant">Le compte cumulant</param>
        /// <param name="compteACumule">Le compte à cumuler</param>
        /// <param name="parametreCalcul">param de calcul</param>
        private static void CumulerCompteConsultationBalanceUIPeriodePPlus1(CompteConsultationBalanceUI compteCumulant,
                                                                     CompteConsultationBalanceUI compteACumule,
                                                                     ParamCalculBalance parametreCalcul)
        {
            // P+1 amounts are merged only when the calculation contains that period. The P+1
            // balance follows the same "any cumulative present" rule as P.
            if (ResultatCalculBalanceRules.ExistePeriode(PeriodeCalculBalance.PPlus1, parametreCalcul))
            {
                if (compteACumule.PPlus1CumulCredit != null)
                {
                    compteCumulant.PPlus1CumulCredit = compteCumulant.PPlus1CumulCredit.GetValueOrDefault(0) + compteACumule.PPlus1CumulCredit;
                }
                if (compteACumule.PPlus1CumulDebit != null)
                {
                    compteCumulant.PPlus1CumulDebit = compteCumulant.PPlus1CumulDebit.GetValueOrDefault(0) + compteACumule.PPlus1CumulDebit;
                }
                if (compteACumule.PPlus1SoldeCredit != null)
                {
                    compteCumulant.PPlus1SoldeCredit = compteCumulant.PPlus1SoldeCredit.GetValueOrDefault(0) + compteACumule.PPlus1SoldeCredit;
                }
                if (compteACumule.PPlus1SoldeDebit != null)
                {
                    compteCumulant.PPlus1SoldeDebit = compteCumulant.PPlus1SoldeDebit.GetValueOrDefault(0) + compteACumule.PPlus1SoldeDebit;
                }
                if (compteCumulant.PPlus1CumulCredit != null
                    || compteCumulant.PPlus1CumulDebit != null
                    || compteACumule.PPlus1CumulCredit != null
                    || compteACumule.PPlus1CumulDebit != null)
                {
                    compteCumulant.PPlus1Solde = compteCumulant.PPlus1Solde.GetValueOrDefault(0) + compteACumule.PPlus1Solde;
                }
            }
        }

        /// <summary>
        /// Méthode permettant de cumuler deux compteConsultationBalanceUI lorsqu'il faut faire le regroupement sur les centraux pour la période P-1
        /// </summary>
        /// <param name="compteCumulant">Le compte cumulant</param>
        /// <param name="compteACumule">Le compte à cumuler</param>
        /// <param name="parametreCalcul">param de calcul</param>
        private static void CumulerCompteConsultationBalanceUIPeriodePMoins1(CompteConsultationBalanceUI compteCumulant,
                                                                     CompteConsultationBalanceUI compteACumule,
                                                                     ParamCalculBalance parametreCalcul)
        {
            if (ResultatCalculBalanceRules.ExistePeriode(PeriodeCalculBalance.PMoins1, parametreCalcul))
            {
                if (compteACumule.PMoins1CumulCredit != null)
                {
                    compteCumulant.PMoins1CumulCredit = compteCumulant.PMoins1CumulCredit.GetValueOrDefault(0) + compteACumule.PMoins1CumulCredit;
                }
                if (compteACumule.PMoins1CumulDebit != null)
                {
                    compteCumulant.PMoins1CumulDebit = compteCumulant.PMoins1CumulDebit.GetValueOrDefault(0) + compteACumule.PMoins1CumulDebit;
                }
                // As in P, the P-1 debit/credit balances are summed only when they exist in the
                // calculation.
                if (ResultatCalculBalanceRules.ExisteSoldeDebitCredit(parametreCalcul))
                {
                    if (compteACumule.PMoins1SoldeCredit != null)
                    {
                        compteCumulant.PMoins1SoldeCredit = compteCumulant.PMoins1SoldeCredit.GetValueOrDefault(0) + compteACumule.PMoins1SoldeCredit;
                    }
                    if (compteACumule.PMoins1SoldeDebit != null)
                    {
                        compteCumulant.PMoins1SoldeDebit = compteCumulant.PMoins1SoldeDebit.GetValueOrDefault(0) + compteACumule.PMoins1SoldeDebit;
                    }
                }
                if (compteCumulant.PMoins1CumulCredit != null || compteCumulant.PMoins1CumulDebit != null || compteACumule.PMoins1CumulCredit != null || compteACumule.PMoins1CumulDebit != null)
                {
                    // The P-1 balance is added only when the accumulated row has a value for it.
                    // For example, a receiving null plus an accumulated 80 gives 80.
                    if (compteACumule.PMoins1Solde != null)
                    {
                        compteCumulant.PMoins1Solde = compteCumulant.PMoins1Solde.GetValueOrDefault(0) + compteACumule.PMoins1Solde;
                    }
                }
                if (ResultatCalculBalanceRules.ExisteNbMouvements(parametreCalcul))
                {
                    compteCumulant.PMoins1NbMvtsHorsAN += compteACumule.PMoins1NbMvtsHorsAN;
                    compteCumulant.PMoins1NbMvts += compteACumule.PMoins1NbMvts;
                }
            }
        }

        /// <summary>
        /// Méthode permettant de cumuler deux compteConsultationBalanceUI lorsqu'il faut faire le regroupement sur les centraux pour la période P-2, P-3, P-4 et P-5
        /// </summary>
        /// <param name="compteCumulant">Le compte cumulant</param>
        /// <param name="compteACumule">Le compte à cumuler</param>
        private static void CumulerCompteConsultationBalanceUIPeriodePMoins2a5(CompteConsultationBalanceUI compteCumulant,
                                                                     CompteConsultationBalanceUI compteACumule)
        {
            // These balances are merged without checking whether their periods exist. For an
            // absent period the value keeps the 0 from InitialiserMontants, so adding it changes
            // nothing.
            if (compteACumule.SoldePMoins2 != null) compteCumulant.SoldePMoins2 = compteCumulant.SoldePMoins2.GetValueOrDefault(0) + compteACumule.SoldePMoins2;
            if (compteACumule.SoldePMoins3 != null) compteCumulant.SoldePMoins3 = compteCumulant.SoldePMoins3.GetValueOrDefault(0) + compteACumule.SoldePMoins3;
            if (compteACumule.SoldePMoins4 != null) compteCumulant.SoldePMoins4 = compteCumulant.SoldePMoins4.GetValueOrDefault(0) + compteACumule.SoldePMoins4;
            if (compteACumule.SoldePMoins5 != null) compteCumulant.SoldePMoins5 = compteCumulant.SoldePMoins5.GetValueOrDefault(0) + compteACumule.SoldePMoins5;
        }

        /// <summary>
        /// Fills visas, the attachment flag and comments for a row. When the previous row has the
        /// same account id, the three are taken from it by reference, so both rows share one
        /// comment object. Otherwise they are read from the line, and each revision comment becomes
        /// a CompteCommentairePeriode for periodeId.
        /// </summary>
        private static void ValoriserComplementCompteConsultationBalanceUI(Guid periodeId, CompteConsultationBalanceUI compteConsultationBalance, TraducteurLigneCalculBalanceRules ligne, CompteConsultationBalanceUI comptePrecedent)
        {
            if (comptePrecedent is not null && compteConsultationBalance.CompteId.Equals(comptePrecedent.CompteId))
            {
                compteConsultationBalance.ListeCptPerioVisa = comptePrecedent.ListeCptPerioVisa;
                compteConsultationBalance.PossedeDocumentAssocie = comptePrecedent.PossedeDocumentAssocie;
                compteConsultationBalance.CommentairesCompte = comptePrecedent.CommentairesCompte;
            }
            else
            {
                compteConsultationBalance.ListeCptPerioVisa = ligne.ListeVisa();
                compteConsultationBalance.PossedeDocumentAssocie = ligne.ListeDocument() is not null && ligne.ListeDocument().HasElement();

                // ListeCommentaire is called again for the loop, so the line is queried twice. A
                // null list adds no comment.
                if (ligne.ListeCommentaire() is not null)
                {
                    CompteCommentairePeriode commentaireCompte;

                    foreach (CommentaireRevision commentaireRevision in ligne.ListeCommentaire())
                    {
                        commentaireCompte = new CompteCommentairePeriode();
                        commentaireCompte.CompteId = compteConsultationBalance.CompteId;
                        commentaireCompte.PeriodeId = periodeId;
                        commentaireCompte.Commentaire = commentaireRevision;
                        commentaireCompte.EstVisibleFiltreRevision = true;

                        // A comment not already in RTF is converted through a Windows Forms
                        // RichTextBox: its Text is set to the plain text and its Rtf property is
                        // read back. The new text replaces Libelle on the CommentaireRevision
                        // object itself, since commentaireCompte.Commentaire refers to that
                        // object.
                        if (!RTFHelper.IsRtf(commentaireRevision.Libelle))
                        {
                            // Conversion du text en RTF
                            using (RichTextBox rtfTextBox = new RichTextBox())
                            {
                                rtfTextBox.Text = commentaireRevision.Libelle;
                                commentaireCompte.Commentaire.Libelle = rtfTextBox.Rtf;
                            }
                        }
                        // The comment is added to the comment object that InitialiserMontants
                        // created for this row.
                        compteConsultationBalance.CommentairesCompte.ListeCommentaire.Add(commentaireCompte);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the P-1 figures for a row the same way as P: cumulatives with or without opening
        /// balances, debit/credit balances when present, the balance as debit minus credit,
        /// movement counts, and fiscal/management cumulatives when handled. For example, P-1 debit
        /// 800 and credit 300 give PMoins1Solde 500.
        /// </summary>
        private static void ValoriserInfoPMoins1(ParamCalculBalance parametreCalcul, CompteConsultationBalanceUI compteConsultationBalance, TraducteurLigneCalculBalanceRules ligne, bool doitGererFiscalGestion)
        {
            compteConsultationBalance.PMoins1CumulCredit = ValeurOuNullSiEgalZero(MontantEtANExclus(ligne.MontantHorsANCredit(PeriodeCalculBalance.PMoins1).GetValueOrDefault(),
                                                                                                ligne.MontantANCredit(PeriodeCalculBalance.PMoins1).GetValueOrDefault(),
                                                                                                parametreCalcul.Filtres.EstSoldeANouveauExclus));
            compteConsultationBalance.PMoins1CumulDebit = ValeurOuNullSiEgalZero(MontantEtANExclus(ligne.MontantHorsANDebit(PeriodeCalculBalance.PMoins1).GetValueOrDefault(),
                                                                                                ligne.MontantANDebit(PeriodeCalculBalance.PMoins1).GetValueOrDefault(),
                                                                                                parametreCalcul.Filtres.EstSoldeANouveauExclus));
            if (ResultatCalculBalanceRules.ExisteSoldeDebitCredit(parametreCalcul))
            {
                compteConsultationBalance.PMoins1SoldeCredit = ValeurOuNullSiEgalZero(ligne.SoldeCrediteur(PeriodeCalculBalance.PMoins1));
                compteConsultationBalance.PMoins1SoldeDebit = ValeurOuNullSiEgalZero(ligne.SoldeDebiteur(PeriodeCalculBalance.PMoins1));
            }

            if (compteConsultationBalance.PMoins1CumulCredit.HasValue || compteConsultationBalance.PMoins1CumulDebit.HasValue)
            {
                compteConsultationBalance.PMoins1Solde = compteConsultationBalance.PMoins1CumulDebit.GetValueOrDefault(0) - compteConsultationBalance.PMoins1CumulCredit.GetValueOrDefault(0);
            }

            if (ResultatCalculBalanceRules.ExisteNbMouvements(parametreCalcul))
            {
                compteConsultationBalance.PMoins1NbMvtsHorsAN = ligne.NbMouvementsHorsAN(PeriodeCalculBalance.PMoins1);
                compteConsultationBalance.PMoins1NbMvts = compteConsultationBalance.PMoins1NbMvtsHorsAN +
                                  (!parametreCalcul.Filtres.EstSoldeANouveauExclus ? ligne.NbMouvementsAN(PeriodeCalculBalance.PMoins1) : 0);
            }

            if (doitGererFiscalGestion)
            {
                compteConsultationBalance.PMoins1CumulCreditFiscal = ValeurOuNullSiEgalZero(MontantEtANExclus(ligne.MontantFiscalHorsANCredit(PeriodeCalculBalance.PMoins1, parametreCalcul.Filtres.ModeFiscalGestion).GetValueOrDefault(),
                                                                                             ligne.MontantFiscalANCredit(PeriodeCalculBalance.PMoins1, parametreCalcul.Filtres.ModeFiscalGestion).GetValueOrDefault(),
                                                                                             parametreCalcul.Filtres.EstSoldeANouveauExclus));
                compteConsultationBalance.PMoins1CumulDebitFiscal = ValeurOuNullSiEgalZero(MontantEtANExclus(ligne.MontantFiscalHorsANDebit(PeriodeCalculBalance.PMoins1, parametreCalcul.Filtres.ModeFiscalGestion).GetValueOrDefault(),
                                                                                             ligne.MontantFiscalANDebit(PeriodeCalculBalance.PMoins1, parametreCalcul.Filtres.ModeFiscalGestion).GetValueOrDefault(),
                                                                                             parametreCalcul.Filtres.EstSoldeANouveauExclus));

                compteConsultationBalance.PMoins1CumulCreditGestion = ValeurOuNullSiEgalZero(MontantEtANExclus(ligne.MontantGestionHorsANCredit(PeriodeCalculBalance.PMoins1, parametreCalcul.Filtres.ModeFiscalGestion).GetValueOrDefault(),
                                                                                              ligne.MontantGestionANCredit(PeriodeCalculBalance.PMoins1, parametreCalcul.Filtres.ModeFiscalGestion).GetValueOrDefault(),
                                                                                              parametreCalcul.Filtres.EstSoldeANouveauExclus));
                compteConsultationBalance.PMoins1CumulDebitGestion = ValeurOuNullSiEgalZero(MontantEtANExclus(ligne.MontantGestionHorsANDebit(PeriodeCalculBalance.PMoins1, parametreCalcul.Filtres.ModeFiscalGestion).GetValueOrDefault(),
                                                                                              ligne.MontantGestionANDebit(PeriodeCalculBalance.PMoins1, parametreCalcul.Filtres.ModeFiscalGestion).GetValueOrDefault(),
                                                                                              parametreCalcul.Filtres.EstSoldeANouveauExclus));
            }
        }

        /// <summary>
        /// Fills the P+1 figures for a row. The debit/credit balances are read with no
        /// ExisteSoldeDebitCredit check, and no movement counts or fiscal/management figures are
        /// set. For example, PPlus1CumulDebit null and PPlus1CumulCredit 400 give PPlus1Solde -400.
        /// </summary>
        private static void ValoriserInfoPPlus1(ParamCalculBalance parametreCalcul, CompteConsultationBalanceUI compteConsultationBalance, TraducteurLigneCalculBalanceRules ligne)
        {
            compteConsultationBalance.PPlus1CumulCredit = ValeurOuNullSiEgalZero(MontantEtANExclus(ligne.MontantHorsANCredit(PeriodeCalculBalance.PPlus1).GetValueOrDefault(),
                                                                                                ligne.MontantANCredit(PeriodeCalculBalance.PPlus1).GetValueOrDefault(),
                                                                                                parametreCalcul.Filtres.EstSoldeANouveauExclus));
            compteConsultationBalance.PPlus1CumulDebit = ValeurOuNullSiEgalZero(MontantEtANExclus(ligne.MontantHorsANDebit(PeriodeCalculBalance.PPlus1).GetValueOrDefault(),
                                                                                                ligne.MontantANDebit(PeriodeCalculBalance.PPlus1).GetValueOrDefault(),
                                                                                                parametreCalcul.Filtres.EstSoldeANouveauExclus));
            compteConsultationBalance.PPlus1SoldeCredit = ValeurOuNullSiEgalZero(ligne.SoldeCrediteur(PeriodeCalculBalance.PPlus1));
            compteConsultationBalance.PPlus1SoldeDebit = ValeurOuNullSiEgalZero(ligne.SoldeDebiteur(PeriodeCalculBalance.PPlus1));

            if (compteConsultationBalance.PPlus1CumulCredit.HasValue || compteConsultationBalance.PPlus1CumulDebit.HasValue)
            {
                compteConsultationBalance.PPlus1Solde = compteConsultationBalance.PPlus1CumulDebit.GetValueOrDefault(0) - compteConsultationBalance.PPlus1CumulCredit.GetValueOrDefault(0);
            }
        }

        /// <summary>
        /// Méthode permettant d'initialiser les montants à 0 d'un compteConsultationBalanceUI
        /// </summary>
        /// <param name="compteConsultationBalance">Le compteConsultationBalanceUI dont il faut initialiser les montants à 0</param>
        public static void InitialiserMontants(CompteConsultationBalanceUI compteConsultationBalance, bool estAssocieIsarevise)
        {
            // Zero is the starting value for every amount listed here. The conversion then
            // replaces most of them, turning zero into null, so only fields left unassigned keep
            // this 0.
            compteConsultationBalance.PANCredit = 0;
            compteConsultationBalance.PANDebit = 0;
            compteConsultationBalance.PCumulCredit = 0;
            compteConsultationBalance.PCumulDebit = 0;
            compteConsultationBalance.PSoldeDebit = 0;
            compteConsultationBalance.PSoldeCredit = 0;
            compteConsultationBalance.PSolde = 0;
            compteConsultationBalance.PMvtsCredit = 0;
            compteConsultationBalance.PMvtsDebit = 0;
            compteConsultationBalance.PCumulCreditFiscal = 0;
            compteConsultationBalance.PCumulDebitFiscal = 0;
            compteConsultationBalance.PCumulCreditGestion = 0;
            compteConsultationBalance.PCumulDebitGestion = 0;
            compteConsultationBalance.PQuantite1 = 0;
            compteConsultationBalance.PQuantite2 = 0;
            compteConsultationBalance.PNbMvts = 0;
            compteConsultationBalance.PPlus1CumulCredit = 0;
            compteConsultationBalance.PPlus1CumulDebit = 0;
            compteConsultationBalance.PPlus1SoldeCredit = 0;
            compteConsultationBalance.PPlus1SoldeDebit = 0;
            compteConsultationBalance.PMoins1CumulCredit = 0;
            compteConsultationBalance.PMoins1CumulDebit = 0;
            compteConsultationBalance.PMoins1SoldeDebit = 0;
            compteConsultationBalance.PMoins1SoldeCredit = 0;
            compteConsultationBalance.PMoins1Solde = 0;
            compteConsultationBalance.PMoins1CumulCreditFiscal = 0;
            compteConsultationBalance.PMoins1CumulDebitFiscal = 0;
            compteConsultationBalance.PMoins1CumulCreditGestion = 0;
            compteConsultationBalance.PMoins1CumulDebitGestion = 0;
            compteConsultationBalance.SoldePMoins2 = 0;
            compteConsultationBalance.SoldePMoins3 = 0;
            compteConsultationBalance.SoldePMoins4 = 0;
            compteConsultationBalance.SoldePMoins5 = 0;
            // The comment object is created here, so the later steps that fill comment fields and
            // add comments can write into it directly.
            compteConsultationBalance.CommentairesCompte = ConsultationBalanceUIRules.CreeCommentairesCompteUI(estAssocieIsarevise, ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire);
        }

        /// <summary> Méthode pour retourner la valeur ou Null si égal 0
        /// </summary>
        /// <param name="value">Valeur décimal peut être null</param>
        /// <returns>valeur (null si == 0)</returns>
        private static decimal? ValeurOuNullSiEgalZero(decimal? value)
        {
            // A null input stays null, because the lifted comparison null != 0 is true. Zero
            // becomes null, and a value such as 12.5 is returned unchanged.
            return value != 0 ? value : null;
        }

        /// <summary>
        /// Méthode pour retourner la valeur ou Null si égal 0
        /// </summary>
        /// <param name="value">Valeur decimal Nullable</param>
        /// <returns>valeur (null si == 0)</returns>
        private static decimal? ValeurOuNullSiEgalZero(decimal value)
        {
            // This overload is used for amounts already defaulted with GetValueOrDefault. For
            // example, 0 gives null and 40 gives 40.
            return value != 0 ? value : (decimal?)null;
        }


        /// <summary>
        /// Convertit une ligne du résultat de calcul de balance en IW BalanceEdition Interop pour la partie AN
        /// </summary>
        /// <param name="periodeCalcul">Période à extraire</param>
        /// <param name="paramCalculBalance">paramétrage de calcul de la balance</param>
        /// <param name="ligne">La ligne à convertir</param>
        /// <returns>Les infos nécessaires pour une édition</returns>
        private static BalanceEditionMontantsInterop ConvertirLignePeriodeBalanceAN(PeriodeCalculBalance periodeCalcul, ParamCalculBalance paramCalculBalance, TraducteurLigneCalculBalanceRules ligne)
        {
            BalanceEditionMontantsInterop editionBalanceMontants = new BalanceEditionMontantsInterop();

            // The AN part holds only opening amounts. Its movement count is set only when detailed
            // account info was requested.
            editionBalanceMontants.CumulDebit = ligne.MontantANDebit(periodeCalcul).GetValueOrDefault();
            editionBalanceMontants.CumulCredit = ligne.MontantANCredit(periodeCalcul).GetValueOrDefault();

            if (paramCalculBalance.DonneesDemandees != null && paramCalculBalance.DonneesDemandees.InclureCptInfoDetail)
            {
                editionBalanceMontants.NbMvt = ligne.NbMouvementsAN(periodeCalcul);
            }

            // Per-side quantities are read when ExisteQteDebitCredit holds. The totals Qte1 and
            // Qte2 are added when ExisteQuantite holds for period P, whatever periodeCalcul is.
            if (ResultatCalculBalanceRules.ExisteQteDebitCredit(paramCalculBalance))
            {
                editionBalanceMontants.Qte1Debit = ligne.Quantite1ANDebit(periodeCalcul).GetValueOrDefault();
                editionBalanceMontants.Qte1Credit = ligne.Quantite1ANCredit(periodeCalcul).GetValueOrDefault();
                editionBalanceMontants.Qte2Debit = ligne.Quantite2ANDebit(periodeCalcul).GetValueOrDefault();
                editionBalanceMontants.Qte2Credit = ligne.Quantite2ANCredit(periodeCalcul).GetValueOrDefault();
            }

            if (ResultatCalculBalanceRules.ExisteQuantite(paramCalculBalance, PeriodeCalculBalance.P))
            {
                // Debit and credit quantities are added, not netted. For example, Qte1Debit 5 and
                // Qte1Credit 2 give Qte1 7.
                editionBalanceMontants.Qte1 = editionBalanceMontants.Qte1Debit + editionBalanceMontants.Qte1Credit;
                editionBalanceMontants.Qte2 = editionBalanceMontants.Qte2Debit + editionBalanceMontants.Qte2Credit;
            }
            return editionBalanceMontants;
        }

        /// <summary>
        /// Convertit une ligne du résultat de calcul de balance en IW BalanceEdition Interop pour la partie Globale
        /// </summary>
        /// <param name="periodeCalcul">Période à extraire</param>
        /// <param name="paramCalculBalance">paramétrage de calcul de la balance</param>
        /// <param name="ligne">La ligne à convertir</param>
        /// <returns>Les infos nécessaires pour une édition</returns>
        private static BalanceEditionMontantsInterop ConvertirLignePeriodeBalanceGlobal(PeriodeCalculBalance periodeCalcul, ParamCalculBalance paramCalculBalance, TraducteurLigneCalculBalanceRules ligne)
        {
            BalanceEditionMontantsInterop editionBalanceMontants = new BalanceEditionMontantsInterop();

            // The global part sums movement and opening amounts. For example, a hors-AN debit of
            // 700 and an AN debit of 100 give CumulDebit 800.
            editionBalanceMontants.CumulDebit = ligne.MontantHorsANDebit(periodeCalcul).GetValueOrDefault() + ligne.MontantANDebit(periodeCalcul).GetValueOrDefault();
            editionBalanceMontants.CumulCredit = ligne.MontantHorsANCredit(periodeCalcul).GetValueOrDefault() + ligne.MontantANCredit(periodeCalcul).GetValueOrDefault();

            if (paramCalculBalance.DonneesDemandees != null && paramCalculBalance.DonneesDemandees.InclureCptInfoDetail)
            {
                editionBalanceMontants.NbMvt = ligne.NbMouvementsHorsAN(periodeCalcul) + ligne.NbMouvementsAN(periodeCalcul);
            }

            // Unlike the AN part, the totals Qte1 and Qte2 are computed inside the debit/credit
            // quantity check, from the combined hors-AN and AN quantities.
            if (ResultatCalculBalanceRules.ExisteQteDebitCredit(paramCalculBalance))
            {
                editionBalanceMontants.Qte1Debit = ligne.Quantite1HorsANDebit(periodeCalcul).GetValueOrDefault() + ligne.Quantite1ANDebit(periodeCalcul).GetValueOrDefault();
                editionBalanceMontants.Qte1Credit = ligne.Quantite1HorsANCredit(periodeCalcul).GetValueOrDefault() + ligne.Quantite1ANCredit(periodeCalcul).GetValueOrDefault();
                editionBalanceMontants.Qte2Debit = ligne.Quantite2HorsANDebit(periodeCalcul).GetValueOrDefault() + ligne.Quantite2ANDebit(periodeCalcul).GetValueOrDefault();
                editionBalanceMontants.Qte2Credit = ligne.Quantite2HorsANCredit(periodeCalcul).GetValueOrDefault() + ligne.Quantite2ANCredit(periodeCalcul).GetValueOrDefault();
                editionBalanceMontants.Qte1 = editionBalanceMontants.Qte1Debit + editionBalanceMontants.Qte1Credit;
                editionBalanceMontants.Qte2 = editionBalanceMontants.Qte2Debit + editionBalanceMontants.Qte2Credit;
            }
            return editionBalanceMontants;
        }

        /// <summary>
        /// Méthode doit être appellée sur les centraux uniquement
        /// </summary>
        private static void CumulerDansCentralisateur(BalanceEditionInterop ligneBalance, BalanceEditionInterop ligneCentralisateurBalance)
        {
            // Every P figure of the line is added into the centralising row; the P-1, P-2 and AN
            // parts are added when the centralising row has them. The line's matching part is read
            // without a null check, so both rows must carry the same periods, as they do when
            // built from one parameter set.
            ligneCentralisateurBalance.P.CumulDebit += ligneBalance.P.CumulDebit;
            ligneCentralisateurBalance.P.CumulCredit += ligneBalance.P.CumulCredit;
            ligneCentralisateurBalance.P.NbMvt += ligneBalance.P.NbMvt;
            ligneCentralisateurBalance.P.Qte1 += ligneBalance.P.Qte1;
            ligneCentralisateurBalance.P.Qte1Credit += ligneBalance.P.Qte1Credit;
            ligneCentralisateurBalance.P.Qte1Debit += ligneBalance.P.Qte1Debit;
            ligneCentralisateurBalance.P.Qte2 += ligneBalance.P.Qte2;
            ligneCentralisateurBalance.P.Qte2Credit += ligneBalance.P.Qte2Credit;
            ligneCentralisateurBalance.P.Qte2Debit += ligneBalance.P.Qte2Debit;

            if (ligneCentralisateurBalance.PMoins1 is not null)
            {
                ligneCentralisateurBalance.PMoins1.CumulDebit += ligneBalance.PMoins1.CumulDebit;
                ligneCentralisateurBalance.PMoins1.CumulCredit += ligneBalance.PMoins1.CumulCredit;
                ligneCentralisateurBalance.PMoins1.NbMvt += ligneBalance.PMoins1.NbMvt;
                ligneCentralisateurBalance.PMoins1.Qte1 += ligneBalance.PMoins1.Qte1;
                ligneCentralisateurBalance.PMoins1.Qte1Credit += ligneBalance.PMoins1.Qte1Credit;
                ligneCentralisateurBalance.PMoins1.Qte1Debit += ligneBalance.PMoins1.Qte1Debit;
                ligneCentralisateurBalance.PMoins1.Qte2 += ligneBalance.PMoins1.Qte2;
                ligneCentralisateurBalance.PMoins1.Qte2Credit += ligneBalance.PMoins1.Qte2Credit;
                ligneCentralisateurBalance.PMoins1.Qte2Debit += ligneBalance.PMoins1.Qte2Debit;
            }

            if (ligneCentralisateurBalance.PMoins2 is not null)
            {
                ligneCentralisateurBalance.PMoins2.CumulDebit += ligneBalance.PMoins2.CumulDebit;
                ligneCentralisateurBalance.PMoins2.CumulCredit += ligneBalance.PMoins2.CumulCredit;
                ligneCentralisateurBalance.PMoins2.NbMvt += ligneBalance.PMoins2.NbMvt;
                ligneCentralisateurBalance.PMoins2.Qte1 += ligneBalance.PMoins2.Qte1;
                ligneCentralisateurBalance.PMoins2.Qte1Credit += ligneBalance.PMoins2.Qte1Credit;
                ligneCentralisateurBalance.PMoins2.Qte1Debit += ligneBalance.PMoins2.Qte1Debit;
                ligneCentralisateurBalance.PMoins2.Qte2 += ligneBalance.PMoins2.Qte2;
                ligneCentralisateurBalance.PMoins2.Qte2Credit += ligneBalance.PMoins2.Qte2Credit;
                ligneCentralisateurBalance.PMoins2.Qte2Debit += ligneBalance.PMoins2.Qte2Debit;
            }

            if (ligneCentralisateurBalance.ANP is not null)
            {
                ligneCentralisateurBalance.ANP.CumulDebit += ligneBalance.ANP.CumulDebit;
                ligneCentralisateurBalance.ANP.CumulCredit += ligneBalance.ANP.CumulCredit;
                ligneCentralisateurBalance.ANP.NbMvt += ligneBalance.ANP.NbMvt;
                ligneCentralisateurBalance.ANP.Qte1 += ligneBalance.ANP.Qte1;
                ligneCentralisateurBalance.ANP.Qte1Credit += ligneBalance.ANP.Qte1Credit;
                ligneCentralisateurBalance.ANP.Qte1Debit += ligneBalance.ANP.Qte1Debit;
                ligneCentralisateurBalance.ANP.Qte2 += ligneBalance.ANP.Qte2;
                ligneCentralisateurBalance.ANP.Qte2Credit += ligneBalance.ANP.Qte2Credit;
                ligneCentralisateurBalance.ANP.Qte2Debit += ligneBalance.ANP.Qte2Debit;
            }
        }

        /// <summary>
        /// Méthode rajoutant la ligne auxiliare du centralisateur à la liste si le calcul de la balance doit tenir compte de l'alimentation des auxiliaires
        /// </summary>
        private static void AjouterCentralisateurEnAuxiliaire(BalanceEditionInterop ligneCentralisateurBalance, List<BalanceEditionInterop> listeLigneBalance)
        {
            // An auxiliary copy is added only when the centralising row has a non-zero movement
            // count in P, P-1, P-2 or AN. A row with zero counts everywhere gets no copy.
            if (ligneCentralisateurBalance.P.NbMvt != 0
                || (ligneCentralisateurBalance.PMoins1 is not null && ligneCentralisateurBalance.PMoins1.NbMvt != 0)
                || (ligneCentralisateurBalance.PMoins2 is not null && ligneCentralisateurBalance.PMoins2.NbMvt != 0)
                || (ligneCentralisateurBalance.ANP is not null && ligneCentralisateurBalance.ANP.NbMvt != 0))
            {
                BalanceEditionInterop ligneAux = new BalanceEditionInterop();
                Data.CloneableManager.DeepCopy(ligneCentralisateurBalance, ligneAux);
                // The copy is typed "au", the code this file gives auxiliary accounts, and its
                // CptRegroupement is the centralising account's own number.
                ligneAux.TypeCompte = "au";
                ligneAux.CptRegroupement = ligneAux.Cpt;
                listeLigneBalance.Add(ligneAux);
            }
        }

        /// <summary>
        /// Permet d'agréger les auxilaires aux centralisateurs pour le calcul de la balance
        /// </summary>
        private static BusinessResult AgregerLignePeriode(Guid dossierId,
                                                          Guid exerciceId,
                                                          BalanceEditionInterop ligneBalance,
                                                          Dictionary<string, BalanceEditionInterop> listeCentralisateurs,
                                                          List<BalanceEditionInterop> listeLigneBalance,
                                                          IObjectProvider objectModule)
        {
            // Rows with a type other than "ce" or "au" go straight to the list. Centralising and
            // auxiliary rows are grouped in listeCentralisateurs by account number, and
            // listeLigneBalance and the dictionary are updated together. The result carries errors
            // from a missing grouping key or a failed account lookup.
            BusinessResult brResult = new BusinessResult();

            if (string.Equals(ligneBalance.TypeCompte, "ce", StringComparison.Ordinal)
                || string.Equals(ligneBalance.TypeCompte, "au", StringComparison.Ordinal))
            {
                BalanceEditionInterop ligneCentralisateurBalance;

                // A centralising row groups under its own Cpt, and an auxiliary row groups under
                // CptRegroupement, the number of its centralising account.
                string baseDeGroupage = string.Equals(ligneBalance.TypeCompte, "ce", StringComparison.Ordinal) ? ligneBalance.Cpt : ligneBalance.CptRegroupement;

                // An empty key, such as an auxiliary whose centralising account was not found,
                // adds an error, and the line is not added to the list.
                if (string.IsNullOrEmpty(baseDeGroupage))
                {
                    brResult.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalanceForm.AnomalieAuxiliaireCentralisateurFmt", ligneBalance.Cpt));
                }
                else if (!listeCentralisateurs.TryGetValue(baseDeGroupage, out ligneCentralisateurBalance))
                {
                    if (string.Equals(ligneBalance.TypeCompte, "ce", StringComparison.Ordinal))
                    {
                        // For the first row of a group, a centralising row becomes the group's
                        // accumulator. It is added to the list and gets its auxiliary copy when it
                        // has movements.
                        ligneCentralisateurBalance = ligneBalance;
                        listeLigneBalance.Add(ligneBalance);
                        AjouterCentralisateurEnAuxiliaire(ligneCentralisateurBalance, listeLigneBalance);
                    }
                    else
                    {
                        // When the first row of a group is auxiliary, a centralising row is made
                        // from a copy of it. The copy is retyped "ce", renumbered with the
                        // grouping account, and given that account's label, loaded by number. Its
                        // figures start as the auxiliary's own, so that line is counted once.
                        ligneCentralisateurBalance = new BalanceEditionInterop();
                        Data.CloneableManager.DeepCopy(ligneBalance, ligneCentralisateurBalance);
                        ligneCentralisateurBalance.TypeCompte = "ce";
                        ligneCentralisateurBalance.Cpt = ligneCentralisateurBalance.CptRegroupement;
                        ligneCentralisateurBalance.CptRegroupement = null;
                        BusinessResult<Compte> brCompteComptable = objectModule.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParNumero(dossierId, exerciceId, ligneCentralisateurBalance.Cpt);
                        brResult.Merge(brCompteComptable);

                        // The auxiliary's label is kept when the lookup fails or finds no account.
                        // A failed lookup also makes the result unsuccessful, which ends the
                        // caller's loop.
                        if (brResult.IsSuccess && brCompteComptable.Value is not null)
                        {
                            ligneCentralisateurBalance.LibelleCpt = brCompteComptable.Value.CompteInfosExercice.Libelle;
                        }

                        // The made-up centralising row is added before the auxiliary, so it
                        // precedes its first auxiliary in the output.
                        listeLigneBalance.Add(ligneCentralisateurBalance);
                        listeLigneBalance.Add(ligneBalance);
                    }

                    // The dictionary is keyed by the accumulator's Cpt, which equals
                    // baseDeGroupage in both branches, so later rows of the group find it.
                    listeCentralisateurs.Add(ligneCentralisateurBalance.Cpt, ligneCentralisateurBalance);
                }
                else
                {
                    // Later rows add their figures to the accumulator. The accumulator is already
                    // in the list by reference, so the centralising row in the output reflects
                    // each addition.
                    CumulerDansCentralisateur(ligneBalance, ligneCentralisateurBalance);

                    // A further centralising row with the same number is not added itself; only
                    // its auxiliary copy is, when it has movements. A further auxiliary is added
                    // as is.
                    if (string.Equals(ligneBalance.TypeCompte, "ce", StringComparison.Ordinal))
                    {
                        AjouterCentralisateurEnAuxiliaire(ligneBalance, listeLigneBalance);
                    }
                    else
                    {
                        listeLigneBalance.Add(ligneBalance);
                    }
                }
            }
            else
            {
                listeLigneBalance.Add(ligneBalance);
            }

            return brResult;
        }

        /// <summary>
        /// Méthode permettant de faire la somme des montants d'un intervalle donné sur toutes les périodes : P, P-1, P-2
        /// </summary>
        /// <param name="resultatCalculBalance">resultat moteur de la balance</param>
        /// <param name="paramCalculBalance">le paramétrage de calcul</param>
        /// <returns>BusinessResult contenant l'Intervalle des montants calculé</returns>
        public static BusinessResult<IntervInterop> ConvertirResultatCalculBalanceVersionCumulEditionInterop(ResultatCalculBalance resultatCalculBalance, ParamCalculBalance paramCalculBalance)
        {
            // Sums the period P amounts of every line into one IntervInterop: debit and credit
            // cumulatives, quantities, and per-line balances split by side. Lines are read until
            // none is left or the result fails.
            BusinessResult<IntervInterop> brIntervInterop = new BusinessResult<IntervInterop>();
            brIntervInterop.Value = new IntervInterop();
            decimal quantite1Debit, quantite1Credit, quantite2Debit, quantite2Credit;

            using (LecteurCalculBalanceRules lecteurRetourBalance = new LecteurCalculBalanceRules(resultatCalculBalance))

            {
                TraducteurLigneCalculBalanceRules ligne = lecteurRetourBalance.LireLigneBalance();

                while (brIntervInterop.IsSuccess && ligne is not null)
                {
                    // Quantities and cumulatives are reset for each line, so the per-line balance
                    // below uses only this line's amounts.
                    quantite1Debit = 0;
                    quantite1Credit = 0;
                    quantite2Debit = 0;
                    quantite2Credit = 0;
                    decimal cumulDebit, cumulCredit;
                    cumulDebit = 0;
                    cumulCredit = 0;

                    // Analytic-only amounts replace the general ones when InclureInfoAnlytiqueSeul
                    // is set; both branches add opening and movement amounts together.
                    // DonneesDemandees is read without a null check, so the parameter set must
                    // have it.
                    if (paramCalculBalance.DonneesDemandees.InclureInfoAnlytiqueSeul)
                    {
                        cumulDebit = ligne.MontantAnalytiqueSeulHorsANDebit(PeriodeCalculBalance.P).GetValueOrDefault()
                                           + ligne.MontantAnalytiqueSeulANDebit(PeriodeCalculBalance.P).GetValueOrDefault();
                        cumulCredit = ligne.MontantAnalytiqueSeulHorsANCredit(PeriodeCalculBalance.P).GetValueOrDefault()
                                            + ligne.MontantAnalytiqueSeulANCredit(PeriodeCalculBalance.P).GetValueOrDefault();

                        brIntervInterop.Value.CumulDebit += cumulDebit;
                        brIntervInterop.Value.CumulCredit += cumulCredit;

                        if (paramCalculBalance.DonneesDemandees.InclureQuantite)
                        {
                            if (paramCalculBalance.DonneesDemandees.InclureQteDebitCredit)
                            {
                                quantite1Debit = ligne.Quantite1AnalytiqueSeulHorsANDebit(PeriodeCalculBalance.P).GetValueOrDefault()
                                                       + ligne.Quantite1AnalytiqueSeulANDebit(PeriodeCalculBalance.P).GetValueOrDefault();
                                quantite1Credit = ligne.Quantite1AnalytiqueSeulHorsANCredit(PeriodeCalculBalance.P).GetValueOrDefault()
                                                        + ligne.Quantite1AnalytiqueSeulANCredit(PeriodeCalculBalance.P).GetValueOrDefault();
                                quantite2Debit = ligne.Quantite2AnalytiqueSeulHorsANDebit(PeriodeCalculBalance.P).GetValueOrDefault()
                                                       + ligne.Quantite2AnalytiqueSeulANDebit(PeriodeCalculBalance.P).GetValueOrDefault();
                                quantite2Credit = ligne.Quantite2AnalytiqueSeulHorsANCredit(PeriodeCalculBalance.P).GetValueOrDefault()
                                                        + ligne.Quantite2AnalytiqueSeulANCredit(PeriodeCalculBalance.P).GetValueOrDefault();
                            }
                            else if (brIntervInterop.Value.CumulDebit >= brIntervInterop.Value.CumulCredit)
                            {
                                // Without per-side quantities, the whole quantity goes to debit or
                                // credit according to the running totals of all lines read so far,
                                // not this line's amounts. For example, after totals of debit 1000
                                // and credit 400, the quantity counts as debit.
                                quantite1Debit = ligne.Quantite1AnalytiqueSeul(PeriodeCalculBalance.P).GetValueOrDefault();
                                quantite2Debit = ligne.Quantite2AnalytiqueSeul(PeriodeCalculBalance.P).GetValueOrDefault();
                            }
                            else
                            {
                                quantite1Credit = ligne.Quantite1AnalytiqueSeul(PeriodeCalculBalance.P).GetValueOrDefault();
                                quantite2Credit = ligne.Quantite2AnalytiqueSeul(PeriodeCalculBalance.P).GetValueOrDefault();
                            }
                        }
                    }
                    else
                    {
                        // The general branch has the same shape: opening and movement amounts are
                        // added, then folded into the running cumulatives.
                        cumulDebit = ligne.MontantHorsANDebit(PeriodeCalculBalance.P).GetValueOrDefault() + ligne.MontantANDebit(PeriodeCalculBalance.P).GetValueOrDefault();
                        cumulCredit = ligne.MontantHorsANCredit(PeriodeCalculBalance.P).GetValueOrDefault() + ligne.MontantANCredit(PeriodeCalculBalance.P).GetValueOrDefault();

                        brIntervInterop.Value.CumulDebit += cumulDebit;
                        brIntervInterop.Value.CumulCredit += cumulCredit;

                        if (paramCalculBalance.DonneesDemandees.InclureQuantite)
                        {
                            if (paramCalculBalance.DonneesDemandees.InclureQteDebitCredit)
                            {
                                quantite1Debit = ligne.Quantite1HorsANDebit(PeriodeCalculBalance.P).GetValueOrDefault() + ligne.Quantite1ANDebit(PeriodeCalculBalance.P).GetValueOrDefault();
                                quantite1Credit = ligne.Quantite1HorsANCredit(PeriodeCalculBalance.P).GetValueOrDefault() + ligne.Quantite1ANCredit(PeriodeCalculBalance.P).GetValueOrDefault();
                                quantite2Debit = ligne.Quantite2HorsANDebit(PeriodeCalculBalance.P).GetValueOrDefault() + ligne.Quantite2ANDebit(PeriodeCalculBalance.P).GetValueOrDefault();
                                quantite2Credit = ligne.Quantite2HorsANCredit(PeriodeCalculBalance.P).GetValueOrDefault() + ligne.Quantite2ANCredit(PeriodeCalculBalance.P).GetValueOrDefault();
                            }
                            else if (brIntervInterop.Value.CumulDebit >= brIntervInterop.Value.CumulCredit)
                            {
                                // The side is chosen by the same running-total rule as the
                                // analytic branch, using Quantite1P and Quantite2P.
                                quantite1Debit = ligne.Quantite1P.GetValueOrDefault();
                                quantite2Debit = ligne.Quantite2P.GetValueOrDefault();
                            }
                            else
                            {
                                quantite1Credit = ligne.Quantite1P.GetValueOrDefault();
                                quantite2Credit = ligne.Quantite2P.GetValueOrDefault();
                            }
                        }
                    }

                    // The quantity totals add both sides. For example, 3 debit and 2 credit give
                    // 5.
                    brIntervInterop.Value.CumulQte1 += quantite1Debit + quantite1Credit;
                    brIntervInterop.Value.CumulQte2 += quantite2Debit + quantite2Credit;

                    brIntervInterop.Value.CumulQte1Credit += quantite1Credit;
                    brIntervInterop.Value.CumulQte2Credit += quantite2Credit;

                    brIntervInterop.Value.CumulQte1Debit += quantite1Debit;
                    brIntervInterop.Value.CumulQte2Debit += quantite2Debit;

                    // Each line adds its own net balance to one side. A line with debit 800 and
                    // credit 300 adds 500 to SoldeDebit; one with debit 100 and credit 250 adds
                    // 150 to SoldeCredit. Both sides can grow in the same total.
                    if (cumulDebit >= cumulCredit)
                    {
                        brIntervInterop.Value.SoldeDebit += (cumulDebit - cumulCredit);
                    }
                    else
                    {
                        brIntervInterop.Value.SoldeCredit += (cumulCredit - cumulDebit);
                    }

                    ligne = lecteurRetourBalance.LireLigneBalance();
                }
            }

            return brIntervInterop;
        }

        /// <summary>
        /// Permet de convertir les resultat du moteur de calcul de balance vers un objet CalculBalanceCompteInterop
        /// </summary>
        /// <param name="resultatCalculBalance">résultat du moteur de calcul</param>
        /// <param name="param">paramétrage du calcul</param>
        /// <param name="objectModule">obtient un objet à partir d'un dictionnaire d'instanciation</param>
        /// <returns>un objet CalculBalanceCompteInterop</returns>
        public static BusinessResult<List<CalculBalanceCompteInterop>> ConvertirResultatCalculBalanceVersBalanceInterop(ResultatCalculBalance resultatCalculBalance, ParamCalculBalance param, IObjectProvider objectModule)
        {
            // Produces one interop row per line whose account is found, in reading order.
            BusinessResult<List<CalculBalanceCompteInterop>> brListeCalculBalanceCompteInterop = new BusinessResult<List<CalculBalanceCompteInterop>>();
            brListeCalculBalanceCompteInterop.Value = new List<CalculBalanceCompteInterop>();
            CalculBalanceCompteInterop ligneCalculBalance;
            BusinessResult<Compte> brCompte;
            List<Guid> listExercice = new List<Guid>();

            using (LecteurCalculBalanceRules lecteurRetourBalance = new LecteurCalculBalanceRules(resultatCalculBalance))
            {
                TraducteurLigneCalculBalanceRules ligne = lecteurRetourBalance.LireLigneBalance();

                while (brListeCalculBalanceCompteInterop.IsSuccess && ligne is not null)
                {
                    // The account list of each exercise is loaded the first time a line of that
                    // exercise appears, and its outcome is merged. A failed load skips the current
                    // row and ends the loop.
                    if (listExercice.IndexOf(ligne.ExerciceId) == -1)
                    {
                        BusinessResult<IEnumerable<Compte>> brListeComptes = objectModule.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerListeCompte(param.Filtres.DossierId, ligne.ExerciceId);
                        listExercice.Add(ligne.ExerciceId);
                        brListeCalculBalanceCompteInterop.Merge(brListeComptes);
                    }

                    // The line's account is then loaded by id. A missing account skips the row but
                    // lets the loop continue; a failed lookup also ends the loop.
                    brCompte = objectModule.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(param.Filtres.DossierId, ligne.ExerciceId, ligne.CompteId);
                    brListeCalculBalanceCompteInterop.Merge(brCompte);

                    if (brListeCalculBalanceCompteInterop.IsSuccess && brCompte.Value is not null)
                    {
                        ligneCalculBalance = new CalculBalanceCompteInterop();
                        ligneCalculBalance.Compte = brCompte.Value.CompteInfosBase.Compte;
                        // Cumulatives include opening balances, which are also given separately.
                        // For example, movement debit 700 and opening debit 100 give CumulDebit
                        // 800 and CumulDebitAN 100.
                        ligneCalculBalance.CumulDebit = ligne.MontantHorsANDebit(PeriodeCalculBalance.P).GetValueOrDefault() + ligne.MontantANDebit(PeriodeCalculBalance.P).GetValueOrDefault();
                        ligneCalculBalance.CumulCredit = ligne.MontantHorsANCredit(PeriodeCalculBalance.P).GetValueOrDefault() + ligne.MontantANCredit(PeriodeCalculBalance.P).GetValueOrDefault();
                        ligneCalculBalance.CumulDebitAN = ligne.MontantANDebit(PeriodeCalculBalance.P).GetValueOrDefault();
                        ligneCalculBalance.CumulCreditAN = ligne.MontantANCredit(PeriodeCalculBalance.P).GetValueOrDefault();
                        ligneCalculBalance.LibelleCompte = brCompte.Value.CompteInfosExercice.Libelle;

                        brListeCalculBalanceCompteInterop.Value.Add(ligneCalculBalance);
                    }

                    ligne = lecteurRetourBalance.LireLigneBalance() ;
                }
            }

            return brListeCalculBalanceCompteInterop;
        }

        /// <summary>
        /// Méthode permettant de convertir un ResultatCalculBalance en liste de BalanceEditionInterop.
        /// </summary>
        /// <param name="resultatCalculBalance">Le résultat d'un calcul de balance.</param>
        /// <param name="param">Le param du calcul de balance associé avec le résultat.</param>
        /// <param name="objectModule">Le dictionnaire d'instanciations permettant de créer des DAO.</param>
        /// <returns>La liste de BalanceEditionInterop correspond au ResultatCalculBalance d'entrée.</returns>
        public static BusinessResult<List<BalanceEditionInterop>> ConvertirResultatCalculBalanceVersBalanceEditionInterop(ResultatCalculBalance resultatCalculBalance
                                                                                                                        , ParamCalculBalance param
                                                                                                                        , IObjectProvider objectModule)
        {
            // The list and the centralising-row dictionary are shared across all lines, so groups
            // formed by AgregerLignePeriode span the whole result.
            BusinessResult<List<BalanceEditionInterop>> brListeCalculBalanceCompteInterop = new BusinessResult<List<BalanceEditionInterop>>();
            brListeCalculBalanceCompteInterop.Value = new List<BalanceEditionInterop>();
            List<Guid> listExercice = new List<Guid>();
            //Contient les cylces de balance et les comptes existants dans les résutats de balances
            Dictionary<string, BalanceEditionInterop> listeCentralisateurs = new Dictionary<string, BalanceEditionInterop>();

            using (LecteurCalculBalanceRules lecteurRetourBalance = new LecteurCalculBalanceRules(resultatCalculBalance))
            {
                var ligne = lecteurRetourBalance.LireLigneBalance();

                while (brListeCalculBalanceCompteInterop.IsSuccess && ligne is not null)
                {
                    // As in the other converter, each exercise's account list is loaded once and
                    // its outcome merged, so a failure skips the current row and ends the loop.
                    if (listExercice.IndexOf(ligne.ExerciceId) == -1)
                    {
                        BusinessResult<IEnumerable<Compte>> brListeComptes = objectModule.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerListeCompte(param.Filtres.DossierId, ligne.ExerciceId);
                        listExercice.Add(ligne.ExerciceId);
                        brListeCalculBalanceCompteInterop.Merge(brListeComptes);
                    }

                    BusinessResult<Compte> brCompte = objectModule.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(param.Filtres.DossierId, ligne.ExerciceId, ligne.CompteId);
                    brListeCalculBalanceCompteInterop.Merge(brCompte);

                    if (brListeCalculBalanceCompteInterop.IsSuccess && brCompte.Value is not null)
                    {
                        BalanceEditionInterop ligneCalculBalance = new BalanceEditionInterop();
                        ligneCalculBalance.Cpt = brCompte.Value.CompteInfosBase.Compte;
                        // The account type becomes the code AgregerLignePeriode groups on: General
                        // gives "ge", Auxiliaire "au" and Centralisateur "ce".
                        switch (brCompte.Value.CompteInfosBase.TypeCompte)
                        {
                            case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte.General:
                                ligneCalculBalance.TypeCompte = "ge";
                                break;
                            case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte.Auxiliaire:
                                ligneCalculBalance.TypeCompte = "au";
                                break;
                            case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte.Centralisateur:
                                ligneCalculBalance.TypeCompte = "ce";
                                break;
                        }

                        // When the account has a centralising account, that account's number
                        // becomes CptRegroupement, the key auxiliaries are grouped under. The
                        // lookup outcome is merged, and when no account is found CptRegroupement
                        // is left as it was.
                        if (!brCompte.Value.CompteInfosCompl.CompteCentralisateurId.IsNullOrEmpty())
                        {
                            BusinessResult<Compte> brCompteComptable = objectModule.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(param.Filtres.DossierId, ligne.ExerciceId, brCompte.Value.CompteInfosCompl.CompteCentralisateurId.Value);
                            brListeCalculBalanceCompteInterop.Merge(brCompteComptable);

                            if (brCompteComptable.Value is not null)
                            {
                                ligneCalculBalance.CptRegroupement = brCompteComptable.Value.CompteInfosBase.Compte;
                            }
                        }

                        ligneCalculBalance.LibelleCpt = brCompte.Value.CompteInfosExercice.Libelle;

                        // P gets both its global part and its AN part, while P-1 and P-2 get only
                        // the global part. The row is then aggregated: added, merged into its
                        // centralising row, or reported for a missing grouping key.
                        if (ResultatCalculBalanceRules.ExistePeriode(PeriodeCalculBalance.P, param))
                        {
                            ligneCalculBalance.P = ConvertirLignePeriodeBalanceGlobal(PeriodeCalculBalance.P, param, ligne);
                            ligneCalculBalance.ANP = ConvertirLignePeriodeBalanceAN(PeriodeCalculBalance.P, param, ligne);
                        }

                        if (ResultatCalculBalanceRules.ExistePeriode(PeriodeCalculBalance.PMoins1, param))
                        {
                            ligneCalculBalance.PMoins1 = ConvertirLignePeriodeBalanceGlobal(PeriodeCalculBalance.PMoins1, param, ligne);
                        }

                        if (ResultatCalculBalanceRules.ExistePeriode(PeriodeCalculBalance.PMoins2, param))
                        {
                            ligneCalculBalance.PMoins2 = ConvertirLignePeriodeBalanceGlobal(PeriodeCalculBalance.PMoins2, param, ligne);
                        }

                        //On ajoute la période dans la liste si l'utilisateur souhaitait les auxiliaires.
                        brListeCalculBalanceCompteInterop.Merge(AgregerLignePeriode(param.Filtres.DossierId, ligne.ExerciceId, ligneCalculBalance, listeCentralisateurs, brListeCalculBalanceCompteInterop.Value, objectModule));
                    }

                    // The next line is read even when the current one was skipped, so a missing
                    // account does not end the loop, while any merged error does.
                    ligne = lecteurRetourBalance.LireLigneBalance();
                }
            }

            return brListeCalculBalanceCompteInterop;
        }
        #endregion
    }
}
