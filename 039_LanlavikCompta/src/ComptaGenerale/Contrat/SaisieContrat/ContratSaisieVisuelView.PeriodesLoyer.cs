/*
 * Handles the rent-period, buy-back, termination, payment-terms and fixed-asset properties of the
 * contract entry view. Lookup initialisers restrict the supplier and fixed-asset account pickers
 * to the first open fiscal year returned after a reference year. Changing handlers run a
 * ContratRules check on each non-null proposed value and merge its violations into the event's
 * BusinessResult against the edited property. Changed handlers cascade into RafraichirEcheancier,
 * RafraichirValeursParDefautImmo, RafraichirMontantAmortissementAnterieur and
 * MettreAJourPlanAmortissement. CompteurRafraichissementEcheancier is the counter shared with the
 * refresh code; it is raised while DatePremiereFacture_Changed sets dependent dates.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.ComponentModel;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;

using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat
{
    /// <summary>
    /// Vue représentant un contrat visuel.
    /// </summary>
    public partial class ContratSaisieVisuelView : EntityViewBase<ContratSaisieVisuel>, IGedInterop
    {
        #region Propriétés exposées
        #region Compte priodique
        #region Initialisation Lookup Périodique
        /// <summary>
        /// Fills the supplier-account lookup filter. The reference year is ExerciceCreation, or the
        /// dossier's default year code when there is none. That year is loaded by code, then
        /// replaced by the first open year that ObtenirPremierExerciceOuvertApresExercice returns
        /// for its Id. The filter is written only if both loads pass CheckBusinessResult and return
        /// a value. Otherwise e.Params is left exactly as received.
        /// </summary>
        private static void ContratSaisieVisuelView_Lookup_CompteFournisseur_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.CompteLookupParams> e)
        {
            ContratSaisieVisuelView vue = sender as ContratSaisieVisuelView;

            int codeExercice;
            if (vue.ExerciceCreation != null)
                codeExercice = vue.ExerciceCreation.Code;
            else
                codeExercice = ((IObjectProvider)vue.Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).CodeExerciceParDefaut;

            // The dossier here comes from EntreeComptaUIContext.DefaultContext, not from the
            // module's ContextDossierCourant, which only supplies the default year code.
            BusinessResult<Exercice> resRechExercice = vue.ModuleSaisie.ExerciceDataProvider.ChargerExerciceParCode(EntreeComptaUIContext.DefaultContext.DossierId, codeExercice);

            if (vue.CheckBusinessResult(resRechExercice) && resRechExercice.Value != null)
            {
                // resRechExercice is reused, so from here on it holds the open year that the
                // lookup filters on, not the reference year.
                resRechExercice = vue.ModuleSaisie.ExerciceDataProvider.ObtenirPremierExerciceOuvertApresExercice(EntreeComptaUIContext.DefaultContext.DossierId, resRechExercice.Value.Id);
                if (vue.CheckBusinessResult(resRechExercice) && resRechExercice.Value != null)
                {
                    e.Params.Filtres.FiltreCompte.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
                    e.Params.Filtres.FiltreCompte.ExerciceId = resRechExercice.Value.Id;
                    // Supplier accounts are mandatory and may be created automatically but not
                    // manually, unlike the fixed-asset lookup below, which allows both.
                    e.Params.ActiverGestionEtalon = true;
                    e.Params.AutoriseCreationAutomatique = true;
                    e.Params.AutoriseCreationManuelle = false;
                    e.Params.EstCompteObligatoire = true;
                    // A new list replaces any interval list already in the params, so the picker
                    // is limited to the supplier interval alone.
                    e.Params.Filtres.ListeIntervalleComptes = new List<short>();
                    e.Params.Filtres.ListeIntervalleComptes.Add(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleRules.CodeInterv_15_ComptesFournisseurs);
                }
            }
        }
        #endregion
        #endregion

        #region Propriété FinPeriodeFinMois
        #region FinPeriodeFinMois_Changed
        /// <summary>
        /// Indique si la propriété <see cref="ContratSaisieVisuelView.FinPeriodeFinMois"/> est modifiable.
        /// </summary>
        [DependOn("DateDebutPremierePeriodeLoyer")]
        public bool FinPeriodeFinMoisEnabled
        {
            // Locks FinPeriodeFinMois only when the first rent period starts on the first day of a
            // month. A start on the 1st gives false, a start on the 15th gives true, and a null
            // start leaves the field editable.
            get
            {
                bool FinPeriodeFin = true;
                if (DateDebutPremierePeriodeLoyer != null)
                    if (((DateTime)DateDebutPremierePeriodeLoyer).IsFirstDayOfMonth())
                        FinPeriodeFin = false;
                return FinPeriodeFin;
            }
        }

        /// <summary>
        /// Any change to the month-end flag regenerates the schedule, because period end dates
        /// depend on it.
        /// </summary>
        private static void FinPeriodeFinMoisProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, bool> e)
        {
            e.EntityView.RafraichirEcheancier();
        }

        /// <summary>
        /// Valorise <see cref="ContratSaisieVisuelView.FinPeriodeFinMois"/> en fonction de la date réalisation passée en paramètre.
        /// </summary>
        /// <param name="dateRealisation">Date de réalisation.</param>
        private void ValoriserFinPeriodeFinMois(DateTime? dateRealisation)
        {
            // A null date is not skipped: GetValueOrDefault passes DateTime.MinValue to
            // IsFirstDayOfMonth, and the flag is always overwritten.
            FinPeriodeFinMois = dateRealisation.GetValueOrDefault().IsFirstDayOfMonth();
        }
        #endregion
        #endregion
        #region DateDebutPremierePeriodeLoyer
        #region RafraichirDateTranche
        /// <summary>
        /// Permet de rafraîchir l'échéancier.
        /// </summary>
        /// <param name="sender">Emetteur de l'événement.</param>
        /// <param name="e">Les paramètres de l'événement.</param>
        private static void DateDebutPremierePeriodeLoyerProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> e)
        {
            // A new first-period start date shifts every period, so the schedule is rebuilt.
            e.EntityView.RafraichirEcheancier();
        }
        /// <summary>
        /// Effectue des contrôles à la valorisation du champ <see cref="ContratSaisieVisuelView.DateDebutPremierePeriodeLoyer"/>.
        /// </summary>
        /// <param name="sender">Emetteur de l'événement.</param>
        /// <param name="e">Les paramètres de l'événement.</param>
        private static void DateDebutPremierePeriodeLoyerProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> e)
        {
            // The local result starts as null and is filled by ref by ContratRules.
            // MergeViolations then attaches any violations to
            // DateDebutPremierePeriodeLoyerProperty in the event's result.
            ContratSaisieVisuelView vue = e.EntityView;
            // A null proposed value skips the check, so clearing the date is never rejected here.
            if (e.ProposedValue != null)
            {
                BusinessResult localBussinessResult = null;
                // The start date is validated only against DateRealisation.
                ContratRules.VerifierDateDebutPremierePeriodeLoyer(e.ProposedValue, vue.DateRealisation, ref localBussinessResult);

                ViewHelper.MergeViolations(e.BusinessResult, localBussinessResult, vue, (IInputPropertyDescriptor)DateDebutPremierePeriodeLoyerProperty);
            }
        }
        #endregion
        #region DatePremiereFacture

        #region DatePremiereFacture_Changed
        /// <summary>
        /// Effectue des rafraichissements suite au changement de la date de la première facture.
        /// </summary>
        /// <param name="sender">Emetteur de l'événement.</param>
        /// <param name="e">Les paramètres de l'événement.</param>
        private static void DatePremiereFactureProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, System.Nullable<DateTime>> e)
        {
            // Setting DatePremiereFacture also sets DateDebutPremierePeriodeLoyer and
            // FinPeriodeFinMois, and their own Changed handlers call RafraichirEcheancier.
            // CompteurRafraichissementEcheancier stays above its prior value while those nested
            // sets run.
            ContratSaisieVisuelView vue = e.EntityView;
            try
            {
                vue.CompteurRafraichissementEcheancier++;

                // A null invoice date leaves the start date and month-end flag untouched, but the
                // schedule is still refreshed below. The start date is the later of the invoice
                // date and DateRealisation, compared on the date part only. An invoice on the 10th
                // with realisation on the 5th gives the 10th. An invoice on the 3rd gives the 5th.
                if (e.CurrentValue.HasValue)
                {
                    //La date de Début du Premier Loyer doit être Supérieure ou Egal à la Date de Réalisation pour ne pas faire de correction sur le 1er Loyer.
                    if (e.CurrentValue.IsGreaterThanOrEqualTo(vue.DateRealisation, DateComparisonType.DateOnly))
                        vue.DateDebutPremierePeriodeLoyer = e.CurrentValue;
                    else
                        vue.DateDebutPremierePeriodeLoyer = vue.DateRealisation;

                    // FinPeriodeFinMois is set from the first rent date chosen just above.
                    vue.ValoriserFinPeriodeFinMois(vue.DateDebutPremierePeriodeLoyer);
                }
            }
            finally
            {
                // Done in finally, so the counter returns to its prior value even if one of the
                // nested property sets throws.
                vue.CompteurRafraichissementEcheancier--;
            }
            // Runs after the counter is lowered, so one refresh covers both dependent values set
            // above.
            vue.RafraichirEcheancier();
        }
        #endregion

        #region DatePremiereFacture_Changing
        /// <summary>
        /// Effectue des contrôles à la valorisation du champ <see cref="ContratSaisieVisuelView.DatePremiereFacture"/>.
        /// </summary>
        /// <param name="sender">Emetteur de l'événement.</param>
        /// <param name="e">Les paramètres de l'événement.</param>
        private static void DatePremiereFactureProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> e)
        {
            // Same pattern as the first-period start check: null is accepted, and violations from
            // VerifierDatePremiereFacture are tied to DatePremiereFactureProperty.
            ContratSaisieVisuelView vue = e.EntityView;
            if (e.ProposedValue != null)
            {
                BusinessResult localBussinessResult = null;
                ContratRules.VerifierDatePremiereFacture(e.ProposedValue, vue.DateRealisation, ref localBussinessResult);

                ViewHelper.MergeViolations(e.BusinessResult, localBussinessResult, vue, (IInputPropertyDescriptor)DatePremiereFactureProperty);
            }
        }
        #endregion

        #endregion

        #endregion
        #region AmortirEcheance1DureeTotale


        #region AmortirEcheance1DureeTotaleRightType
        /// <summary>
        /// Retourne les droits sur la propriété <c>AmortirEcheance1DureeTotale</c> en
        /// fonction des autorisations liées au contrat (<see cref="ContratSaisieVisuel.ContratModifiable"/>).
        /// </summary>
        public RightType AmortirEcheance1DureeTotaleRightType
        {
            get
            {
                // The right is derived only from ContratModifiable and mapped by BoolToRightType
                // to ReadOnly or None.
                return ViewHelper.BoolToRightType(this.ContratModifiable, RightType.ReadOnly, RightType.None);
            }
        }
        #endregion

        #region AmortirEcheance1DureeTotale_Changed

        /// <summary>
        /// Permet de rafraîchir les montant des échéances en fonction
        /// de l'état courant de la valeur de la propriété.
        /// </summary>
        /// <param name="sender">Emetteur de l'événement.</param>
        /// <param name="e">Les paramètres de l'événement.</param>
        private static void AmortirEcheance1DureeTotaleProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, bool> e)
        {
            // The flag changes how the first instalment is spread, so instalment amounts are
            // recomputed through the schedule refresh.
            e.EntityView.RafraichirEcheancier();
        }
        #endregion
        #endregion
        #region NombrePeriodes
        #region NombrePeriodes_Changed
        /// <summary>
        /// Recalculer les valeurs par défaut de la partie immobilisation lorsque le nombre de périodes change.
        /// </summary>
        private static void NombrePeriodesProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, System.Nullable<int>> e)
        {
            // The schedule is rebuilt before the fixed-asset defaults are recalculated.
            ContratSaisieVisuelView vue = e.EntityView;

            vue.RafraichirEcheancier();
            vue.RafraichirValeursParDefautImmo();
        }
        #endregion
        #region NombrePeriodes_Changing
        /// <summary>
        /// Effectue des contrôles à la valorisation du champ <see cref="ContratSaisieVisuelView.NombrePeriodes"/>.
        /// </summary>
        /// <param name="sender">Emetteur de l'événement.</param>
        /// <param name="e">Les paramètres de l'événement.</param>
        private static void NombrePeriodesProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, System.Nullable<int>> e)
        {
            ContratSaisieVisuelView vue = e.EntityView;
            if (e.ProposedValue != null)
            {
                BusinessResult localBussinessResult = null;
                // Unlike the date checks, the period count is validated on its own, without any
                // other field of the view.
                ContratRules.VerifierNombrePeriodes(e.ProposedValue, ref localBussinessResult);

                ViewHelper.MergeViolations(e.BusinessResult, localBussinessResult, vue, (IInputPropertyDescriptor)NombrePeriodesProperty);
            }
        }
        #endregion
        #endregion
        #region Periodicite
        #region Periodicite_Changed

        /// <summary>
        /// Permet de rafraîchir les valeurs par défaut de la partie amortissement lorsque la périodicité en cours change.
        /// </summary>
        /// <param name="sender">Emetteur de l'événement.</param>
        /// <param name="e">Les paramètres de l'événement.</param>
        private static void PeriodiciteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, EnumPeriodiciteContrat?> e)
        {
            // Same order as for the period count: schedule first, then fixed-asset defaults.
            ContratSaisieVisuelView vue = e.EntityView;

            vue.RafraichirEcheancier();
            vue.RafraichirValeursParDefautImmo();
        }
        #endregion
        #endregion



        #region DateRachatProperty

        #region DateRachatProperty_Changing
        /// <summary>
        /// Effectue des contrôles à la valorisation du champ <see cref="ContratSaisieVisuelView.DateRachat"/>.
        /// </summary>
        /// <param name="sender">Emetteur de l'événement.</param>
        /// <param name="e">Les paramètres de l'événement.</param>
        private static void DateRachatProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> e)
        {
            // Checks a proposed buy-back date against realisation, termination, the last posted
            // instalment, the view and module visa year ends, and the end of the last closed year.
            // A null value skips all checks.
            ContratSaisieVisuelView vue = e.EntityView;
            if (e.ProposedValue != null)
            {
                BusinessResult localBussinessResult = null;
                ContratSaisieVisuel entity = vue.UpdatingEntity;
                // The last posted instalment date is derived from the entity under update and its
                // Echeances, not from the view's instalment list.
                DateTime? dateDerEche = vue.ModuleSaisie.Adaptateur.DeterminerDateDerniereEcheanceComptabilisee(entity, entity.Echeances);

                ContratRules.VerifierDateRachat(e.ProposedValue, vue.DateRealisation, vue.DateResiliation, dateDerEche, vue.DateFinExerciceVisa, vue.ModuleSaisie.DateFinExerciceVisaModule, vue.ModuleSaisie.DateFinDernierExerciceClos, ref localBussinessResult);

                ViewHelper.MergeViolations(e.BusinessResult, localBussinessResult, vue, (IInputPropertyDescriptor)DateRachatProperty);
            }
        }
        #endregion
        #region DateRachatProperty_Changed

        /// <summary>
        /// The schedule is rebuilt with the flag set to true and the new buy-back date, which may
        /// be null. The amortisation plan is updated afterwards.
        /// </summary>
        private static void DateRachatProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> e)
        {
            ContratSaisieVisuelView vue = e.EntityView;

            vue.RafraichirEcheancier(true, e.CurrentValue);

            vue.MettreAJourPlanAmortissement();
        }
        #endregion
        #endregion
        #region DateResiliationProperty

        #region DateResiliationProperty_Changing
        /// <summary>
        /// Effectue des contrôles à la valorisation du champ <see cref="ContratSaisieVisuelView.DateResiliation"/>.
        /// </summary>
        /// <param name="sender">Emetteur de l'événement.</param>
        /// <param name="e">Les paramètres de l'événement.</param>
        private static void DateResiliationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> e)
        {
            // Mirrors the buy-back check, with DateRachat passed in place of DateResiliation. Each
            // date is validated against the other, so the rule applies whichever is entered first.
            ContratSaisieVisuelView vue = e.EntityView;
            if (e.ProposedValue != null)
            {
                BusinessResult localBussinessResult = null;
                ContratSaisieVisuel entity = vue.UpdatingEntity;
                DateTime? dateDerEche = vue.ModuleSaisie.Adaptateur.DeterminerDateDerniereEcheanceComptabilisee(entity, entity.Echeances);

                ContratRules.VerifierDateResiliation(e.ProposedValue, vue.DateRealisation, vue.DateRachat, dateDerEche, vue.DateFinExerciceVisa, vue.ModuleSaisie.DateFinExerciceVisaModule, vue.ModuleSaisie.DateFinDernierExerciceClos, ref localBussinessResult);

                ViewHelper.MergeViolations(e.BusinessResult, localBussinessResult, vue, (IInputPropertyDescriptor)DateResiliationProperty);
            }
        }
        #endregion
        #region DateResiliationProperty_Changed

        /// <summary>
        /// Recomputes the prior amortisation amount first, then rebuilds the schedule cut at the
        /// termination date, then updates the amortisation plan from the new schedule.
        /// </summary>
        private static void DateResiliationProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> e)
        {
            ContratSaisieVisuelView vue = e.EntityView;

            vue.RafraichirMontantAmortissementAnterieur();

            vue.RafraichirEcheancier(true, e.CurrentValue);

            vue.MettreAJourPlanAmortissement();

        }
        #endregion
        #endregion
        #region ModalitesPaiementLoyers
        /// <summary>
        /// Supprime toutes les modalités de paiement de la collection qui sont vides.
        /// </summary>
        internal void NettoyerModalites()
        {
            // Walks backwards so that removing the item at the current index does not shift items
            // not yet visited. With three items where those at indexes 2 and 1 are empty, index 2
            // goes, then index 1, and index 0 stays.
            for (int iModPaie = ModalitesPaiementLoyers.Count - 1; iModPaie >= 0; iModPaie--)
            {
                ModalitePaiementLoyerVisuelView modPaie = ModalitesPaiementLoyers[iModPaie];
                if (modPaie.ModaliteVide)
                {
                    ModalitesPaiementLoyers.Remove(modPaie);
                }
            }
        }
        #endregion

        #region Echeances
        /// <summary>
        /// Supprime toutes les échéances de la collection qui sont vides.
        /// </summary>
        internal void NettoyerEcheances()
        {
            // Same backward removal as for payment terms, applied to instalments flagged
            // EcheanceVide.
            for (int iModPaie = Echeances.Count - 1; iModPaie >= 0; iModPaie--)
            {
                EcheanceContratVisuelView modPaie = Echeances[iModPaie];
                if (modPaie.EcheanceVide)
                {
                    Echeances.Remove(modPaie);
                }
            }
        }
        #endregion
        #region ModalitesPaiementLoyers
        #region Erreurs
        /// <summary>
        /// Permet de nettoyer les erreurs sur la ListView <see cref="ContratSaisieVisuelView.ModalitesPaiementLoyers"/>.
        /// </summary>
        public void NettoyerErreursModalitesPaiementLoyers()
        {
            // Collection-level violations are stored under the property's name, separately from
            // each item's own violations.
            BusinessViolationCollection violations = this.PropertiesViolations[ModalitesPaiementLoyersProperty.Name];

            // Does nothing when no collection-level violations are recorded or when the list is
            // null or empty.
            if ((violations != null) && (this.ModalitesPaiementLoyers != null) && (this.ModalitesPaiementLoyers.Count > 0))
            {
                // Collecter les résultats de validation de chaque ModalitePaiementLoyerVisuelView.
                BusinessResult resultatsModalitesValides = new BusinessResult();
                foreach (ModalitePaiementLoyerVisuelView modalite in this.ModalitesPaiementLoyers)
                {
                    BusinessResult resultatModaliteValide;

                    // Each term is re-verified, and only results that actually hold violations are
                    // merged, so the aggregate stays empty when every item passes.
                    modalite.Verifier(out resultatModaliteValide);
                    if (resultatModaliteValide != null && resultatModaliteValide.HasViolations())
                    {
                        resultatsModalitesValides.Merge(resultatModaliteValide);
                    }
                }
                // Collection-level violations are cleared only when no item fails. If any term is
                // still invalid, they are kept. Removal is followed by RaiseProperty so the bound
                // list refreshes its error state.
                if (!resultatsModalitesValides.HasViolations())
                {
                    violations.Clear();
                    this.PropertiesViolations.Remove(violations);
                    ModalitesPaiementLoyersProperty.RaiseProperty(this);
                    // Pour obliger AssertInitialValidity à s'exécuter de nouveau, afin de supprimer le bouton créer l'échéancier.
                    ModuleSaisie.ThrowBusinessResult(resultatsModalitesValides);
                }
            }
        }
        #endregion

        #region ModalitesPaiementLoyersProperty_AddItem

        /// <summary>
        /// After a term is added, the owning contract view re-runs the item checks, which can lift
        /// an error that the list previously showed.
        /// </summary>
        private static void ModalitesPaiementLoyersProperty_AddItem(object sender, AddItemEventArgs<ModalitePaiementLoyerVisuelView> e)
        {
            (e.NewItem.ParentView as ContratSaisieVisuelView).NettoyerErreursModalitesPaiementLoyers();
        }
        #endregion

        #region ModalitesPaiementLoyersProperty_DeleteItems
        /// <summary>
        /// Permet de supprimer les erreurs sur la collection <see cref="ContratSaisieVisuelView.ModalitesPaiementLoyers"/>.
        /// </summary>
        private static void ModalitesPaiementLoyersProperty_DeleteItems(object sender, DeleteItemsEventArgs<ModalitePaiementLoyerVisuelView> e)
        {
            // The contract view is reached through the owner of the sending ListView.
            ContratSaisieVisuelView contratVisualView = (sender as ListView<ModalitePaiementLoyerVisuelView>).Owner as ContratSaisieVisuelView;
            BusinessViolationCollection violations = contratVisualView.PropertiesViolations[ModalitesPaiementLoyersProperty.Name];
            // Unlike NettoyerErreursModalitesPaiementLoyers, deletion clears collection-level
            // violations without re-verifying the remaining terms.
            if (violations != null)
            {
                violations.Clear();
                contratVisualView.PropertiesViolations.Remove(violations);
                ModalitesPaiementLoyersProperty.RaiseProperty(contratVisualView);
            }

            // No schedule work is done while creation is being cancelled. In creation mode the
            // schedule is updated from the terms. In modification mode the grid-exit path is taken
            // with true. In any other mode nothing further happens.
            if (!contratVisualView.ModuleSaisie.IsCancelCreation)
            {
                if (contratVisualView.ModuleSaisie.EstCreation)
                {
                    contratVisualView.MettreAJourEcheancierSuiteActionModalites();
                }
                else if (contratVisualView.ModuleSaisie.EstModification)
                {
                    // Il faut sauvegarder l'échéancier et recalculer si nécesssaire les écritures liées.
                    // Ne pas voir mettre de logique métier ici, c'est juste une alerte.
                    contratVisualView.MettreAJourEcheancierSuiteSortieGrilleModalites(true);
                }
            }
        }
        #endregion
        #endregion

        #region Immo
        #region LibelleCompteImmobilisation
        /// <summary>
        /// Returns an empty string when the account is empty, there is no creation year, the load
        /// fails, or the stored label is empty. Otherwise it returns the account's label for the
        /// creation year.
        /// </summary>
        [DependOn("CompteImmobilisation")]
        public string LibelleCompteImmobilisation
        {
            get
            {
                if (!String.IsNullOrEmpty(CompteImmobilisation) && ExerciceCreation != null)
                {
                    // The typed number is padded to the dossier's account length before lookup, so
                    // a short entry finds the full account.
                    string numeroCompte = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteRules.CompleterCompte(CompteImmobilisation, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.CaractereCompletionCompte.Automatique, (int)((IObjectProvider)Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
                    // The account is looked up in the creation fiscal year.
                    BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> compte = this.ModuleSaisie.CompteDataProvider.ChargerCompteParNumero(ExerciceCreation.DossierId, ExerciceCreation.Id, numeroCompte);
                    // This uses ExerciceCreation itself, whereas the fixed-asset lookup filters on
                    // the first open year returned for it, so a label may be found in one and not
                    // the other.
                    if (Module.CheckBusinessResult(compte) && compte.Value != null && (!EnumerableHelper.IsNullOrEmpty(compte.Value.CompteInfosExercice.Libelle)))
                    {
                        return compte.Value.CompteInfosExercice.Libelle;
                    }
                }
                return string.Empty;
            }
        }
        #endregion

        #region CompteImmobilisationRightType
        /// <summary>
        /// Retourne les droits sur la propriété <c>CompteImmobilisation</c> en fonction 
        /// GestionImmo et du type du contrat (<see cref="ContratRules.PossibleSaisirCompteImmobilisation"/>).
        /// </summary>
        [DependOn("ContratModifiable")]
        [DependOn("GestionImmo")]
        public RightType CompteImmobilisationRightType
        {
            get
            {
                // The result is computed only from GestionImmo through
                // PossibleSaisirCompteImmobilisation and mapped by BoolToRightType to ReadOnly or
                // None.
                return ViewHelper.BoolToRightType(ContratRules.PossibleSaisirCompteImmobilisation(this.GestionImmo), RightType.ReadOnly, RightType.None);
            }
        }
        #endregion

        #region ContratSaisieVisuelView_Initialize

        /// <summary>
        /// Fills the fixed-asset account lookup. The dossier filter is always set from
        /// ContextDossierCourant. The year, interval, reference-account handling and creation
        /// options are set only when a creation year exists and an open year is returned for it.
        /// Unlike the supplier lookup, there is no fallback to the default year.
        /// </summary>
        private static void ContratSaisieVisuelView_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            ContratSaisieVisuelView vue = sender as ContratSaisieVisuelView;
            e.Params.Filtres.FiltreCompte.DossierId = ((IObjectProvider)vue.Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;

            if (vue.ExerciceCreation != null)
            {
                BusinessResult<Exercice> resExerciceOuvert = vue.ModuleSaisie.ExerciceDataProvider.ObtenirPremierExerciceOuvertApresExercice(EntreeComptaUIContext.DefaultContext.DossierId, vue.ExerciceCreation.Id);
                if (vue.CheckBusinessResult(resExerciceOuvert) && resExerciceOuvert.Value != null)
                {
                    e.Params.Filtres.FiltreCompte.ExerciceId = resExerciceOuvert.Value.Id;
                    // Reference-account handling follows the dossier setting here, whereas the
                    // supplier lookup always enables it.
                    e.Params.ActiverGestionEtalon = ((IObjectProvider)vue.Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstEtalonCompteActifPres;
                    e.Params.Filtres.ListeIntervalleComptes = new List<short>();
                    e.Params.Filtres.ListeIntervalleComptes.Add(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleRules.CodeInterv_3_ComptesDImmobilisation);
                    e.Params.AutoriseCreationAutomatique = true;
                    e.Params.AutoriseCreationManuelle = true;
                }
            }
        }

        #endregion

        #region CompteImmobilisationProperty_Changed

        private static void CompteImmobilisationProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, string> e)
        {
            if (!String.IsNullOrEmpty(e.CurrentValue))
            {
                // The entered number is completed to the dossier's account length and written back
                // only if completion changed it.
                string monCompte = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteRules.CompleterCompte(e.CurrentValue, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.CaractereCompletionCompte.Automatique, (int)((IObjectProvider)e.EntityView.Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
                if (!e.CurrentValue.Equals(monCompte))
                    e.EntityView.CompteImmobilisation = monCompte;
            }

            // These refreshes run even when the account was cleared, so defaults and the
            // amortisation plan are recomputed without an account.
            e.EntityView.RafraichirValeursParDefautImmo();

            e.EntityView.MettreAJourPlanAmortissement();
        }
        #endregion
        #region NombreMoisAmortissementRightType

        /// <summary>
        /// Retourne les droits sur la propriété <c>NombreMoisAmortissement</c> en fonction 
        /// du type du contrat (<see cref="ContratRules.PossibleSaisirZonesCriteresCalculAmortissement"/>).
        /// </summary>
        [DependOn("ContratModifiable")]
        [DependOn("CompteImmobilisation")]
        [DependOn("EstNonAmortissable")]
        [DependOn("GestionImmo")]
        public RightType NombreMoisAmortissementRightType
        {
            get
            {
                // Editability combines GestionImmo, the account and the negation of
                // EstNonAmortissable. A contract flagged non-amortisable therefore passes false as
                // the third criterion.
                return ViewHelper.BoolToRightType(ContratRules.PossibleSaisirZonesCriteresCalculAmortissement(this.GestionImmo, CompteImmobilisation, !EstNonAmortissable), RightType.ReadOnly, RightType.None);
            }
        }
        #endregion




        #endregion
        #endregion
    }
}
