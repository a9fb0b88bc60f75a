/*
 * Validates the contract entry view tab by tab and keeps its payment schedule and amortization
 * plan lists in step with the entry module. Each validation method runs a chain of ContratRules
 * checks. Every check writes into one scratch result, which MergeViolations then folds into the
 * output result and ties to the field concerned. Schedule and plan lines come from entity lists
 * built elsewhere; refreshes go through ModuleSaisie, and the schedule's TVA display and totals
 * are recomputed afterwards. Properties driven by the schedule selection and status decide which
 * totals show and which commands are enabled, and the creation exercise is resolved from the
 * stored code or from the realization date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Data;
using Lanlavik.Reflection;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat
{
    /// <summary>
    /// Controle de saisie d'un contrat
    /// </summary>
    public partial class ContratSaisieVisuelView : EntityViewBase<ContratSaisieVisuel>, IGedInterop
    {
        #region [Public et protected APIs]

        /// <summary>
        /// Permet de vérifier le contrat sur les propriétés de l'onglet 1
        /// </summary>
        /// <param name="br"></param>
        public void VerifierIdentification(out BusinessResult br)
        {
            // The out result is assigned null first, so it holds something only once a merge
            // creates it. The same localBr is passed by ref to every check and every merge below.
            br = null;
            BusinessResult localBr = null;

            ContratRules.VerifierLibelle(Libelle, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, LibelleProperty, true);

            ContratRules.VerifierNumeroContrat(Numero, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, NumeroProperty, true);

            // The account is checked through GetCompteContrat(), but any violation is attached to
            // the CompteContratId field.
            ContratRules.VerifierCompteContrat(GetCompteContrat(), ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, CompteContratIdProperty, true);

            // A cross-field check: the realization date is tested against the first invoice date,
            // the first rent period start, the end of the dossier's last exercise and the
            // simulation flag. Its violations are shown only on the realization date field.
            ContratRules.VerifierDateRealisation(DateRealisation, DatePremiereFacture, DateDebutPremierePeriodeLoyer, ModuleSaisie.DateFinDernierExerciceDossier, Simulation, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, DateRealisationProperty, true);

            ContratRules.VerifierMontantOrigine(MontantOrigine, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, MontantOrigineProperty, true);

            ContratRules.VerifierMontantTVA(MontantTVA, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, MontantTVAProperty, true);

            ContratRules.VerifierTypeBien(TypeBien, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, TypeBienProperty, true);

            ContratRules.VerifierTypeContrat(TypeContrat, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, TypeContratProperty, true);

            ContratRules.VerifierNumeroOrdre(NumeroOrdre, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, NumeroOrdreProperty, true);

            ContratRules.VerifierOrganismeLoueur(OrganismeLoueur, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, OrganismeLoueurProperty, true);

            // GESTION DE GROUPE
            ContratRules.VerifierGroupe(Groupe, ref localBr);
            // The group and establishment checks close the identification tab; each takes only its
            // own value.
            ViewHelper.MergeViolations(ref br, ref localBr, this, GroupeProperty, true);

            // GESTION DE GROUPE
            ContratRules.VerifierEtablissement(Etablissement, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, EtablissementProperty, true);
        }

        /// <summary>
        /// Permet de vérifier le contrat sur les propriétés du financement
        /// </summary>
        /// <param name="br"></param>
        public void VerifierFinancement(out BusinessResult br)
        {
            br = null;
            BusinessResult localBr = null;

            // These two clean-up calls run before any check, so the row loops at the end of this
            // method see the modalities and schedule lines as these calls leave them.
            NettoyerModalites();
            NettoyerEcheances();

            ContratRules.VerifierMontantOrigine(MontantOrigineOngletFinancement, ref localBr);
            // Uses the same rule as MontantOrigine on the identification tab, but reads the
            // financing tab copy and names the target property as a string.
            ViewHelper.MergeViolations(ref br, ref localBr, this, "MontantOrigineOngletFinancement", true);

            ContratRules.VerifierPeriodicite(Periodicite, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, PeriodiciteProperty, true);

            ContratRules.VerifierNombrePeriodes(NombrePeriodes, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, NombrePeriodesProperty, true);

            ContratRules.VerifierDatePremiereFacture(DatePremiereFacture, DateRealisation, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, DatePremiereFactureProperty, true);

            ContratRules.VerifierDateDebutPremierePeriodeLoyer(DateDebutPremierePeriodeLoyer, DateRealisation, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, DateDebutPremierePeriodeLoyerProperty, true);

            ContratRules.VerifierMontantRachat(MontantRachat, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, MontantRachatProperty, true);

            ContratSaisieVisuel contratVisuel = UpdatingEntity;
            // The date of the last accounted schedule line is worked out once from the entity and
            // its schedule lines, then shared by the buyout and termination checks.
            DateTime? dateDerniereEcheanceComptabilisee = ModuleSaisie.Adaptateur.DeterminerDateDerniereEcheanceComptabilisee(contratVisuel, contratVisuel.Echeances);
            // The buyout and termination checks each receive the other date, so the two dates are
            // validated against each other as well as against the visa and closed-exercise dates.
            ContratRules.VerifierDateRachat(DateRachat, DateRealisation, DateResiliation, dateDerniereEcheanceComptabilisee, ModuleSaisie.DateFinExerciceVisaModule, DateFinExerciceVisa, ModuleSaisie.DateFinDernierExerciceClos, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, DateRachatProperty, true);

            ContratRules.VerifierDateResiliation(DateResiliation, DateRealisation, DateRachat, dateDerniereEcheanceComptabilisee, ModuleSaisie.DateFinExerciceVisaModule, DateFinExerciceVisa, ModuleSaisie.DateFinDernierExerciceClos, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, DateResiliationProperty, true);

            // The modality count check is merged by hand, with no field attached. br is created on
            // demand so that a null out result can still receive it.
            ContratRules.VerifierModalites(ModalitesPaiementLoyers.Count, ref localBr);
            if (localBr != null)
            {
                if (br == null)
                {
                    br = new BusinessResult();
                }
                br.Merge(localBr);
            }

            // Each modality row validates itself. Its violations are attached to the modalities
            // collection property, using the overload without the trailing flag.
            foreach (ModalitePaiementLoyerVisuelView rowModalite in ModalitesPaiementLoyers)
            {
                BusinessResult localBr2 = null;
                rowModalite.Verifier(out localBr2);
                ViewHelper.MergeViolations(ref br, ref localBr2, this, ModalitesPaiementLoyersProperty);
            }

            foreach (EcheanceContratVisuelView rowEcheance in Echeances)
            {
                BusinessResult localBr2 = null;
                // Each schedule line is checked against the realization date. The TVA part is
                // enabled only when CalculerTVA is Update.
                rowEcheance.Verifier(DateRealisation, CalculerTVA == RightType.Update, out localBr2);
                ViewHelper.MergeViolations(ref br, ref localBr2, this, EcheancesProperty);
            }
        }

        /// <summary>
        /// Permet de vérifier le contrat sur les propriétés de l'amortissement
        /// </summary>
        /// <param name="br"></param>
        public void VerifierAmortissement(out BusinessResult br)
        {
            br = null;
            BusinessResult localBr = null;

            // The amortization checks run only when InstancierPartieImmoContrat accepts
            // GestionImmo and the fixed-asset account. The SIG and vehicle checks after this block
            // run in every case.
            if (ContratRules.InstancierPartieImmoContrat(GestionImmo, CompteImmobilisation))
            {
                ContratRules.VerifierDateDebutAmortissement(DateDebutAmortissement, DateRealisation, DateAcquisition, ref localBr);
                ViewHelper.MergeViolations(ref br, ref localBr, this, DateDebutAmortissementProperty, true);

                // This check and the three after it receive whether the asset is amortizable, as
                // the negation of EstNonAmortissable.
                ContratRules.VerifierMontantAmortissement(MontantAmortissement, !EstNonAmortissable, ref localBr);
                ViewHelper.MergeViolations(ref br, ref localBr, this, MontantAmortissementProperty, true);

                ContratRules.VerifierNombreAnneesAmortissement(NombreAnneeAmortissement, !EstNonAmortissable, ref localBr);
                ViewHelper.MergeViolations(ref br, ref localBr, this, NombreAnneeAmortissementProperty, true);

                ContratRules.VerifierNombreMoisAmortissement(NombreMoisAmortissement, !EstNonAmortissable, ref localBr);
                ViewHelper.MergeViolations(ref br, ref localBr, this, NombreMoisAmortissementProperty, true);

                ContratRules.VerifierTauxAmortissement(TauxAmortissement, !EstNonAmortissable, ref localBr);
                // The rate violations go through the overload that names no property.
                ViewHelper.MergeViolations(ref br, ref localBr, this, true);

                // Prior amortization is tested against the amortization amount and the
                // EstAmortissementAnterieur flag.
                ContratRules.VerifierMontantAmortissementAnterieur(AmortissementsAnterieurs, EstAmortissementAnterieur,
                        MontantAmortissement, ref localBr);
                ViewHelper.MergeViolations(ref br, ref localBr, this, AmortissementsAnterieursProperty, true);
            }

            // [CO9.X.BadgeMassif] [PlafonnementDeductabiliteLoyers] :
            ContratRules.VerifierCoefficientSIG(CoefficientSIGRetraite,
                        ManagerPreferenceContrat.Instance.EntitePreference.GestionCoefficientSIG.GetValueOrDefault() && SIGRetraite,
                        ref localBr);
            // Merges the SIG coefficient check above. Its flag is true only when the
            // GestionCoefficientSIG preference is set, with null counted as false, and SIGRetraite
            // is true.
            ViewHelper.MergeViolations(ref br, ref localBr, this, CoefficientSIGRetraiteProperty, true);
            // From here on, the vehicle checks depend on TypeBien and AssujettiTVTS, and some also
            // depend on PlafonnementDeductabiliteLoyers. The first circulation date is also
            // compared with the amortization start.
            ContratRules.VerifierDatePremiereMiseCirculation(DatePremiereMiseCirculationVP, TypeBien, PlafonnementDeductabiliteLoyers, AssujettiTVTS, DateDebutAmortissement, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, DatePremiereMiseCirculationVPProperty, true);
            ContratRules.VerifierNiveauCO2(NiveauCO2Emis, TypeBien, PlafonnementDeductabiliteLoyers, AssujettiTVTS, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, NiveauCO2EmisProperty, true);
            ContratRules.VerifierPlafondAmortissementRetenu(PlafondAmortissementRetenuVP, TypeBien, PlafonnementDeductabiliteLoyers, AssujettiTVTS, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, PlafondAmortissementRetenuVPProperty, true);
            ContratRules.VerifierImmatriculation(Immatriculation, TypeBien, AssujettiTVTS, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, ImmatriculationProperty, true);
            ContratRules.VerifierDateImmatriculation(DateImmatriculation, TypeBien, AssujettiTVTS, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, DateImmatriculationProperty, true);
            ContratRules.VerifierPuissanceFiscale(PuissanceFiscale, TypeBien, AssujettiTVTS, PlafonnementDeductabiliteLoyers, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, PuissanceFiscaleProperty, true);
            // The rental value, brand and commercial name checks take only their own value,
            // whatever the asset type.
            ContratRules.VerifierMontantValeurLocative(MontantValeurLocativeTaxeFonciere, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, MontantValeurLocativeTaxeFonciereProperty, true);
            ContratRules.VerifierTypeCarrosserie(TypeCarrosserie, TypeBien, AssujettiTVTS, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, TypeCarrosserieProperty, true);
            ContratRules.VerifierMarque(Marque, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, MarqueProperty, true);
            ContratRules.VerifierGenre(Genre, TypeBien, AssujettiTVTS, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, GenreProperty, true);
            ContratRules.VerifierDenominationCommerciale(DenominationCommerciale, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, DenominationCommercialeProperty, true);
            ContratRules.VerifierSourceEnergie(SourceEnergie, TypeBien, AssujettiTVTS, ref localBr);
            ViewHelper.MergeViolations(ref br, ref localBr, this, SourceEnergieProperty, true);
        }

        /// <summary>
        /// Affichage du montant total de la TVA collectée si CalculTVA est coché. Sinon false
        /// </summary>
        [DependOn("CalculerTVA")]
        public Visibility VisibiliteEchancierMontantTVA
        {
            get
            {
                // Only the Update right shows the TVA total. Every other RightType collapses it.
                if (CalculerTVA == RightType.Update)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }
        // AFFICHER LES TOTAUX GLOBAUX QUAND : "Il n'y a pas d'échéances dans la liste" OU "Il y a 1 échéance dans la liste"
        public bool EstVisibleTotalGlobal
        {
            get
            {
                // True when no line or one line is selected, and also when the collection or its
                // selection is null. For example, 0 or 1 selected lines show the global totals,
                // while 2 or more switch to the selection totals.
                return
                    // Selection.Items = null (jamais le cas) OU Selection.Items = new List<T>();
                    (Echeances == null
                                || Echeances.SelectedItems == null
                                || Echeances.SelectedItems.Count <= 1);
            }
        }

        [DependOn("Echeances[AnyItems].IsSelected")]
        public Visibility VisibiliteEcheancierTotalGlobal
        {
            // This property and the next one are exact opposites, so exactly one of the two total
            // panels is visible. Both are re-evaluated when any line's selection changes.
            get { return BoolToVisibility(EstVisibleTotalGlobal); }
        }

        [DependOn("Echeances[AnyItems].IsSelected")]
        public Visibility VisibiliteEcheancierTotalSelection
        {
            get { return BoolToVisibility(!EstVisibleTotalGlobal); }
        }

        // SMT3157 
        public void SelectionEcheancePourDate(DateTime date)
        {
            if (Echeances != null)
            {
                // Keeps the lines whose invoice date is on or after the given date, comparing the
                // date part only, and takes the lowest NumeroOrdre. For example, lines invoiced on
                // the 15th of January, February and March with a date of 1 February give the
                // February line.
                var echeance = Echeances.Where(e => e.DateFacture.IsGreaterThanOrEqualTo(date, DateComparisonType.DateOnly))
                    .OrderBy(e => e.NumeroOrdre).FirstOrDefault();
                // When no line qualifies, the current item stays as it was.
                if (echeance != null)
                {
                    Echeances.MoveCurrentTo(echeance);
                }
            }
        }
        #endregion

        #region [Private et internal APIs]
        internal void RafraichirAffichageTVAEcheances()
        {
            // Both the entity's list and the view collection must exist, otherwise
            // InvalidOperationException is thrown. The two checks use the same message.
            if (Entity.Echeances == null)
            {
                throw new InvalidOperationException("this.Echeances = null");
            }
            if (Echeances == null)
            {
                throw new InvalidOperationException("this.Echeances = null");
            }

            // Each line refreshes its own TVA display before the totals are rebuilt and the module
            // raises its TVA change notification.
            foreach (EcheanceContratVisuelView echeance in Echeances)
            {
                echeance.RafraichirAffichageTVA();
            }

            InitDataTotalEcheances();
            ModuleSaisie.RaiseTVAChanged();
        }

        internal void AfficherEcheances(List<EcheanceContratVisuel> echeances)
        {
            if (echeances == null)
            {
                throw new ArgumentNullException("echeances");
            }
            if (Entity.Echeances == null)
            {
                throw new InvalidOperationException("this.Echeances = null");
            }
            if (Echeances == null)
            {
                throw new InvalidOperationException("this.Echeances = null");
            }

            // While the collection is in edit mode, lines are added directly.
            if (Echeances.IsEditing)
            {
                // CAS LORSQUE L'ECHEANCIER EST EN MODE EDITION (C'EST LE CAS SI L'ONGLET FINANCEMENT EST ACTIF)
                Echeances.AddRangeEntityWithoutMove(echeances);
            }
            else
            {
                // Otherwise the addition runs inside DeferRefresh, so the view refreshes once when
                // the using block ends rather than for each added line.
                using (Echeances.DeferRefresh())
                {
                    Echeances.AddRangeEntityWithoutMove(echeances);
                }
            }

            // The TVA display and totals are recomputed after every addition, so totals always
            // reflect the lines just added.
            RafraichirAffichageTVAEcheances();
            InitDataTotalEcheances();
        }

        /// <summary>
        /// Met à jour l'échéancier suite à la sortie de la grille des modalités de financement
        /// </summary>
        internal void MettreAJourEcheancierSuiteSortieGrilleModalites(bool forcer)
        {
            // Acts only in modification mode with a modality collection present.
            if (ModuleSaisie.EstModification && ModalitesPaiementLoyers != null)
            {
                // Refreshes when forced, or when at least one modality still has
                // EcheancierMisAJour false.
                if (forcer || ModalitesPaiementLoyers.Where(m => !m.EcheancierMisAJour).Any())
                {
                    RafraichirEcheancier();
                }
            }
        }

        /// <summary>
        /// Met à jour l'échéancier suite à une action "passer à l'état nouveau
        /// </summary>
        /// <returns></returns>
        internal bool MettreAJourEcheancierSuiteActionModalites()
        {
            // Only creation mode triggers the refresh. The return value tells the caller whether
            // it happened.
            if (ModuleSaisie.EstCreation)
            {
                RafraichirEcheancier();
                return true;
            }
            return false;
        }

        protected void RafraichirEcheancier()
        {
            // The counter suppresses refreshes while it is positive. At zero or below the module
            // refreshes, and the counter is reset to 0, so a negative value is normalized.
            if (CompteurRafraichissementEcheancier <= 0)
            {
                ModuleSaisie.RafraichirEcheancier();
                CompteurRafraichissementEcheancier = 0;
            }
        }

        protected void RafraichirEcheancier(bool confirmerDateRecalcul, DateTime? dateRecalcul)
        {
            // This overload skips the counter check and always passes the recalculation date and
            // confirmation flag to the module.
            ModuleSaisie.RafraichirEcheancier(confirmerDateRecalcul, dateRecalcul);
        }

        internal void PurgerEcheancier()
        {
            if (Echeances != null)
            {
                Echeances.Clear();
            }
        }

        // Rafraichit le numéro d'ordre de toutes les échéances
        internal void RafraichirNumeroOrdre()
        {
            // Works on a sorted copy so that numbering follows the lines' default sort order, not
            // their order in the view.
            List<EcheanceContratVisuelView> lesEcheances = Echeances.ToList();

            lesEcheances.Sort();

            // Numbers start at 0 and rise by one per line. For example, sorted lines numbered 0,
            // 2, 3 become 0, 1, 2, and the first line is not touched.
            int numeroOrdre = 0;
            foreach (EcheanceContratVisuelView echeanceContratVisuelView in lesEcheances)
            {
                // A line that is already being edited keeps its current edit. Any other line is
                // wrapped in its own BeginEdit/EndEdit so the new number is committed.
                bool estEnEdition = echeanceContratVisuelView.IsEditing;
                if (echeanceContratVisuelView.NumeroOrdre != numeroOrdre)
                {
                    // SMT2999/Optimisation 2) RAFRAICHIR NUMERO ORDRE seulement si le numéro a changé
                    if (!estEnEdition)
                    {
                        echeanceContratVisuelView.BeginEdit();
                    }
                    echeanceContratVisuelView.NumeroOrdre = numeroOrdre;
                    if (!estEnEdition)
                    {
                        echeanceContratVisuelView.EndEdit();
                    }
                }
                numeroOrdre++;
            }
        }

        #region [Gestion des échéanciers]

        // Onglet Financement actif et une ou plusieurs échéances sélectionnées dont au moins une avec le statut non comptabilisée => mettre à vrai
        [DependOn("Echeances[AnyItems].IsSelected")]
        [DependOn("Echeances[AnyItems].StatutEcheance")]
        public bool EstPossibleEcheancierMarquerComptabilise
        {
            get
            {
                // Requires the financing tab, a non-empty schedule and at least one selected line.
                if (SelectedTab == EnumSaisieContratSelectedTab.Financements
                    && Echeances != null && Echeances.Count > 0 && Echeances.SelectedItems.Count > 0)
                {
                    foreach (EcheanceContratVisuelView echeance in Echeances.SelectedItems)
                    {
                        // Returns true at the first selected line that is not accounted.
                        if (echeance.StatutEcheance == EnumStatutEcheanceContrat.NonComptabilise)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                return false;
            }
        }

        // Onglet Financement actif et une ou plusieurs échéances sélectionnées dont au moins une avec un statut autre que non comptabilisée => mettre à vrai
        [DependOn("Echeances[AnyItems].IsSelected")]
        [DependOn("Echeances[AnyItems].StatutEcheance")]
        public bool EstPossibleEcheancierMarquerNonComptabilise
        {
            get
            {
                if (SelectedTab == EnumSaisieContratSelectedTab.Financements
                    && Echeances != null && Echeances.Count > 0 && Echeances.SelectedItems.Count > 0)
                {
                    foreach (EcheanceContratVisuelView echeance in Echeances.SelectedItems)
                    {
                        // The mirror test: any selected line whose status is not NonComptabilise
                        // allows un-marking.
                        if (echeance.StatutEcheance != EnumStatutEcheanceContrat.NonComptabilise)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                return false;
            }
        }

        [DependOn("Echeances.CurrentItem.EstPossibleSupprimer")]
        public bool EstPossibleEcheancierSupprimerEcheanceCourante
        {
            get
            {
                // Deletion concerns only the current item, under the same financing tab condition,
                // and defers to that line's own EstPossibleSupprimer.
                return (SelectedTab == EnumSaisieContratSelectedTab.Financements
                        && Echeances != null && Echeances.Count > 0
                        && Echeances.CurrentItem != null
                        && Echeances.CurrentItem.EstPossibleSupprimer);
            }
        }

        [DependOn("DateResiliation")]
        [DependOn("DateRachat")]
        [DependOn("Simulation")]
        [DependOn("VisaPose")]
        public RightType EcheancierResiliationRightType
        {
            // The rule's boolean result is converted to a RightType for binding. The inputs are
            // both end dates, simulation, the contract's visa date and the module's visa and
            // closed-exercise dates.
            get { return ContratRules.PossibleModifierResiliation(DateResiliation, DateRachat, Simulation, DateFinExerciceVisa, ModuleSaisie.DateFinExerciceVisaModule, ModuleSaisie.DateFinDernierExerciceClos).BoolToRightType(); }
        }

        [DependOn("DateRachat")]
        [DependOn("DateResiliation")]
        [DependOn("Simulation")]
        [DependOn("VisaPose")]
        public RightType EcheancierLeveeOptionRightType
        {
            // Same inputs as the termination right, with buyout and termination swapped.
            get { return ContratRules.PossibleModifierLeveeOption(DateRachat, DateResiliation, Simulation, DateFinExerciceVisa, ModuleSaisie.DateFinExerciceVisaModule, ModuleSaisie.DateFinDernierExerciceClos).BoolToRightType(); }
        }

        /// <summary>
        /// Each selected line is handled on its own. An allowed line changes status inside its own
        /// edit, and a refused line adds its violations to br against that line. One refusal does
        /// not stop the other lines.
        /// </summary>
        public void EcheancierMarquerComptabilise(ref BusinessResult br)
        {
            foreach (EcheanceContratVisuelView echeance in Echeances.SelectedItems)
            {
                BusinessResult innerBr = null;
                EcheanceContratRules.TesterPossibleChangerStatutEcheance(
                    EnumStatutEcheanceContrat.Comptabilisee, echeance.StatutEcheance, ref innerBr);
                if (innerBr == null || !innerBr.HasViolations())
                {
                    echeance.BeginEdit();
                    echeance.StatutEcheance = EnumStatutEcheanceContrat.Comptabilisee;
                    echeance.EndEdit();
                }
                else
                {
                    BusinessResultHelperCompta.MergeViolations(ref br, innerBr, echeance);
                }
            }
        }

        public void EcheancierMarquerNonComptabilise(ref BusinessResult br)
        {
            foreach (EcheanceContratVisuelView echeance in Echeances.SelectedItems)
            {
                // Unlike the marking as accounted method, each line's pending edit is ended before
                // its status is read and tested.
                echeance.EndEdit();
                BusinessResult innerBr = null;
                EcheanceContratRules.TesterPossibleChangerStatutEcheance(
                    EnumStatutEcheanceContrat.NonComptabilise, echeance.StatutEcheance, ref innerBr);
                if (innerBr == null || !innerBr.HasViolations())
                {
                    echeance.BeginEdit();
                    echeance.StatutEcheance = EnumStatutEcheanceContrat.NonComptabilise;
                    echeance.EndEdit();
                }
                else
                {
                    BusinessResultHelperCompta.MergeViolations(ref br, innerBr, echeance);
                }
            }
        }
        #endregion

        #region [Gestion du plan d'amortissement]

        /// <summary>
        /// Met à jour le plan d'amortissement avant une validation permettant d'afficher le plan à jour
        /// </summary>
        protected void MettreAJourPlanAmortissement()
        {
            // Delegates the plan rebuild to the module. The rebuilt lines then reach this view
            // through AfficherPlanAmortissement.
            ModuleSaisie.MettreAJourPlanAmortissement();
        }

        /// <summary>
        /// Requires a non-null list, the entity's plan list and the view collection, and throws
        /// otherwise.
        /// </summary>
        internal void AfficherPlanAmortissement(List<LigneAmortissementContratVisuel> amortissements)
        {
            if (amortissements == null)
            {
                throw new ArgumentNullException("amortissements");
            }
            if (Entity.LignesAmortissement == null)
            {
                throw new InvalidOperationException("this.Entity.LignesAmortissement = null");
            }
            if (LignesAmortissement == null)
            {
                throw new InvalidOperationException("this.LignesAmortissement = null");
            }

            // Follows the same add pattern as AfficherEcheances, deferring refresh outside edit
            // mode, but with no TVA or totals step.
            if (LignesAmortissement.IsEditing)
            {
                LignesAmortissement.AddRangeEntityWithoutMove(amortissements);
            }
            else
            {
                using (LignesAmortissement.DeferRefresh())
                {
                    LignesAmortissement.AddRangeEntityWithoutMove(amortissements);
                }
            }
        }

        internal void PurgerPlanAmortissement()
        {
            // Clearing is skipped when the plan collection does not exist.
            if (LignesAmortissement != null)
            {
                LignesAmortissement.Clear();
            }
        }
        #endregion

        #region [Gestion Exercice de Création]

        /// <summary>
        /// Méthode de récupération de l'exercice de création
        /// - Priorité à l'exercice contenu dans le contrat
        /// - Sinon, on renvoie l'exercice courant du dossier
        /// </summary>
        public void InitialiserExerciceCreation()
        {
            // Does nothing once a creation exercise is already set.
            if (ExerciceCreation == null)
            {
                if (Exercice.HasValue)
                {
                    // A stored exercise code takes priority and is loaded for the current dossier.
                    BusinessResult<Exercice> exo = ModuleSaisie.ExerciceDataProvider.ChargerExerciceParCode(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, Exercice.Value);

                    // When the load result fails CheckBusinessResult, the method returns and
                    // ExerciceCreation stays null.
                    if (exo != null && !CheckBusinessResult(exo))
                    {
                        return;
                    }

                    // When the code matches no exercise, the exercise is derived from the
                    // realization date instead.
                    if (exo.Value == null)
                    {
                        RafraichirExerciceCreationSuivantDateRealisation();
                    }
                    else
                    {
                        ExerciceCreation = exo.Value;
                    }
                }
                else
                {
                    RafraichirExerciceCreationSuivantDateRealisation();
                }
            }
        }

        /// <summary>
        /// Récupère le numéro de l'exercice suivant la date de réalisation du contrat.
        /// Récupère le numéro d'exercice courant si la date de réalisation n'est pas saisie
        /// </summary>
        public void RafraichirExerciceCreationSuivantDateRealisation()
        {
            // Acts only in creation mode. In modification mode the existing exercise is left
            // unchanged.
            if (ModuleSaisie.EstCreation)
            {
                if (DateRealisation != null)
                {
                    FiltreExercice filtreExercice = new FiltreExercice();
                    filtreExercice.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;

                    // The exercise is looked up from the dossier filter and the realization date.
                    // If the result fails its check, the previous value stays.
                    BusinessResult<Exercice> exo = ModuleSaisie.ExerciceDataProvider.ObtenirExerciceCreation(filtreExercice, (DateTime)DateRealisation);
                    if (CheckBusinessResult(exo))
                    {
                        ExerciceCreation = exo.Value;
                    }
                }
                else
                {
                    // With no realization date, the creation exercise is cleared to null.
                    ExerciceCreation = null;
                }
            }
        }

        #endregion
        #endregion
    }
}
