/*
 * Computes average unit prices and running balances from the movement grid totals, and connects
 * the module to its view module so grid layouts and filters can be built, saved and reloaded. It
 * also works out the previous or next consultation period inside fiscal years (exercices), keeping
 * a cache of each exercice's start and end dates in _listeHistoExercice so repeated lookups can
 * skip the date query. After a period is loaded, it moves the current line to the matching
 * boundary line. BrancherVueModule must run after the view module exists, because it subscribes
 * the handlers that rebuild the grid format state and reset the filter. The notification manager
 * is created the first time it is read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Lanlavik;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    #region ConsultationMvtModuleBase

    public abstract partial class ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView> :
        CFGIPItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView>,
        IVueModule,
        INotificationModule
        where TEntity : class
        where TEntityView : ViewBase<TEntity>
        where TFilterEntity : FiltreConsultationMvt
        where TFilterEntityView : ViewBase<TFilterEntity>
    {

        #region Méthodes de calcul du pu moyen
        /// <summary>
        /// Surchargeable.
        /// </summary>
        /// <param name="totalMtDebit">Le total du débit.</param>
        /// <param name="totalMtCredit">Le total du crédit.</param>
        protected virtual void MettreAJourPUSelection(decimal? totalMtDebit, decimal? totalMtCredit)
        {
            // Uses only the totals of the selected rows (DataTotalSelectedItems) for quantities 1
            // and 2, together with the debit and credit totals passed in by the caller.
            // MettreAJourPUGlobal works instead on the full totals restricted to the consultation
            // period.
            PU1MoyenSelection = ConsultationMvtRules.ObtenirMontantPUMoyen(ListeLigneConsultation.DataTotalSelectedItems.GetTotal(LigneConsultationMvtUIView.Quantite1Property.Name),
                                                                           totalMtDebit, totalMtCredit);
            PU2MoyenSelection = ConsultationMvtRules.ObtenirMontantPUMoyen(ListeLigneConsultation.DataTotalSelectedItems.GetTotal(LigneConsultationMvtUIView.Quantite2Property.Name),
                                                                           totalMtDebit, totalMtCredit);

        }
        /// <summary>
        /// Surchargeable.
        /// </summary>
        /// <param name="soldeAnterieur">Valeur par défaut : 0 </param>
        protected virtual void CalculerSousTotauxSpecifiques(decimal soldeAnterieur = 0)
        {
            // The amount format is refreshed first, so it is updated even when the totals below
            // are not available yet.
            MettreAjourFormatTotalMontantDevise();

            // When there is no total row, or it is not initialized, the global unit prices and
            // SoldeProgressifGlobal keep their previous values.
            if (ListeLigneConsultation.HasDataTotal && ListeLigneConsultation.DataTotal.IsInitialized)
            {
                decimal? totalMtDebit = ListeLigneConsultation.DataTotal.GetTotal(LigneConsultationMvtUIView.MontantDebitPourPeriodeConsultationProperty.Name);
                decimal? totalMtCredit = ListeLigneConsultation.DataTotal.GetTotal(LigneConsultationMvtUIView.MontantCreditPourPeriodeConsultationProperty.Name);
                MettreAJourPUGlobal(totalMtDebit, totalMtCredit);
                // A missing total counts as zero. For example, soldeAnterieur 100, debit total 250
                // and credit total 80 give 100 + 250 - 80 = 270.
                SoldeProgressifGlobal = soldeAnterieur + (totalMtDebit ?? 0) - (totalMtCredit ?? 0);
            }
        }
        /// <summary>
        /// Surchargeable.
        /// </summary>
        /// <param name="totalMtDebit">le total du débit.</param>
        /// <param name="totalMtCredit">Le total du credit.</param>
        protected virtual void MettreAJourPUGlobal(decimal? totalMtDebit, decimal? totalMtCredit)
        {
            // Reads the consultation-period quantity columns, so the quantities cover the same
            // range as the period debit and credit totals that CalculerSousTotauxSpecifiques
            // passes in.
            decimal? totalquantite1 = ListeLigneConsultation.DataTotal.GetTotal(LigneConsultationMvtUIView.Quantite1PourPeriodeConsultationProperty.Name);
            PU1MoyenGlobal = ConsultationMvtRules.ObtenirMontantPUMoyen(totalquantite1, totalMtDebit, totalMtCredit);
            decimal? totalquantite2 = ListeLigneConsultation.DataTotal.GetTotal(LigneConsultationMvtUIView.Quantite2PourPeriodeConsultationProperty.Name);
            PU2MoyenGlobal = ConsultationMvtRules.ObtenirMontantPUMoyen(totalquantite2, totalMtDebit, totalMtCredit);
        }

        #endregion

        #region VueModule
        #region Méthodes de configurations de la vue

        /// <summary>
        /// Fills a newly created grid format state with the default column order and sort. If the
        /// default list is null, the grid is left with no columns.
        /// </summary>
        private void DefinirColonnesFormatStateGrilleMvts(ExtendedDataGridFormatState grilleMvtsFormatState)
        {
            List<ExtendedDataGridColumnFormatState> listeColonnesFS = ObtenirOrdreEtTriColonnesParDefaut();
            if (listeColonnesFS != null)
            {
                grilleMvtsFormatState.ColumnFormatStates.AddRange(listeColonnesFS);
            }
        }

        /// <summary>
        /// Permet de surcharger ce qui configure les colonnes.
        /// </summary>
        protected virtual void CompleterMainFormatState(MainFormatState mainFormatState)
        {

            // The default columns are the reference set. Any of them that is missing from the
            // saved grid layout gets appended at the end.
            List<ExtendedDataGridColumnFormatState> listeColonnesFS = ObtenirOrdreEtTriColonnesParDefaut();
            // This can return null when no grid named xGrilleMouvements is found. Nothing is
            // completed in that case.
            ExtendedDataGridFormatState gridFormatState = ObtenirFormatStateGrilleMvt(mainFormatState);
            if (gridFormatState == null)
            {
                return;
            }

            // Lister les colonnes déjà présentes dans le formatState.
            HashSet<string> listeColonnes = new HashSet<string>();
            // Collects the names already in the saved layout, so the user's existing columns keep
            // their position and settings, and a name listed twice is counted once.
            foreach (ExtendedDataGridColumnFormatState colonne in gridFormatState.ColumnFormatStates)
            {
                if (!listeColonnes.Contains(colonne.Name))
                {
                    listeColonnes.Add(colonne.Name);
                }
            }

            // Ajouter les colonnes absentes du formatState.
            foreach (ExtendedDataGridColumnFormatState colonne in listeColonnesFS)
            {
                if (!listeColonnes.Contains(colonne.Name))
                {
                    // Each missing default column goes through CloneableManager.DeepCopy before it
                    // is appended to the grid's columns.
                    gridFormatState.ColumnFormatStates.Add(CloneableManager.DeepCopy(colonne));
                }
            }

        }

        /// <summary>
        /// Looks only at the direct children of top-level ContentControlFormatState entries. The
        /// first ExtendedDataGridFormatState named xGrilleMouvements is returned; a grid at any
        /// other depth is not found and null is returned.
        /// </summary>
        private static ExtendedDataGridFormatState ObtenirFormatStateGrilleMvt(MainFormatState mainFormatState)
        {
            foreach (FormatStateElementBase fs in mainFormatState.FormatStates)
            {
                if (fs is ContentControlFormatState)
                {
                    foreach (FormatStateElementBase fsChildCC in (fs as ContentControlFormatState).ChildrenFormatState)
                    {
                        if (fsChildCC is ExtendedDataGridFormatState && string.Equals(fsChildCC.Name, "xGrilleMouvements"))
                        {
                            return fsChildCC as ExtendedDataGridFormatState;
                        }
                    }
                }
            }

            return null;
        }

        protected void CreerFiltreEntityInitialiserVueModule()
        {
            VueModule.InitializeModuleOwner(this, null, true, true);
        }

        #endregion Méthodes de configurations de la vue

        protected void BrancherVueModule(UIForm uiFormMetier)
        {
            // The business UI form is passed to the view module before the handlers below are
            // attached.
            VueModule.ActualiserUIFormMetier(uiFormMetier);

            // Each call adds these subscriptions again, so every handler runs once for each call
            // made on the same VueModule.
            VueModule.ConstruireMainFormatState += VueModule_ConstruireMainFormatState;
            VueModule.ConstruireFormatStateAvantSauvegarde += VueModule_ConstruireFormatStateAvantSauvegarde;
            VueModule.ConstruireDonneesFiltre += VueModule_ConstruireDonneesFiltre;

            VueModule.FaireApresReinitialiserVue += VueModule_FaireApresReinitialiserVue;
            VueModule.ChargerFiltreVue += VueModule_ChargerFiltreVue;
        }

        private void VueModule_ChargerFiltreVue(object sender, ConstruireDonneesFiltreEventArgs e)
        {
            // Any pending filter edit is cancelled first, so the reset does not start from
            // uncommitted values.
            if (Filtres.IsEditing)
            {
                ((Lanlavik.Data.IEditableObject)Filtres).CancelEdit();
            }
            // The filter is reset, then applied, so the lines are reloaded with the reset
            // criteria.
            ReinitialiserFiltre();
            AppliquerFiltre();
        }

        /// <summary>
        /// Resetting the view follows the same sequence as loading a saved filter: cancel any
        /// pending edit, reset the filter, reapply it.
        /// </summary>
        private void VueModule_FaireApresReinitialiserVue(object sender, EventArgs e)
        {
            if (Filtres.IsEditing)
            {
                ((Lanlavik.Data.IEditableObject)Filtres).CancelEdit();
            }
            ReinitialiserFiltre();
            AppliquerFiltre();
        }

        private void VueModule_ConstruireDonneesFiltre(object sender, ConstruireDonneesFiltreEventArgs e)
        {
            // Filter data is written into the save dictionary only when the filter passes
            // validation in the current UI culture. Otherwise e.DictionnaireDonnees gets none of
            // these entries.
            if (Filtres.Validate(CultureInfo.CurrentUICulture))
            {
                CompleterDonneesFiltreASauvegarder(e.DictionnaireDonnees);
            }
        }

        private void VueModule_ConstruireMainFormatState(object sender, MainFormatStateApresChargementEventArgs e)
        {
            // The extracted format state may be null. ConstruireMainFormatState handles that case
            // by building a default one.
            var mfParDefaut = VueHelper.ExtraireFormatState(e.ValeurSerialisee);
            // Hook that lets derived classes adjust the extracted format state before it is built
            // and completed.
            FaireAvantConstruireMainFormatState(mfParDefaut);

            // The built format state is returned to the view module through the event arguments.
            e.FormatState = ConstruireMainFormatState(mfParDefaut);
        }

        #region Méthodes pour la sauvegarde du formatState

        /// <summary>
        /// Utile lors la surcharge de <see cref="ConstruireMainFormatState"/>.
        /// </summary>
        /// <param name="formatState">Le FormatState de la vue métier courante.</param>
        protected virtual void FaireAvantConstruireMainFormatState(MainFormatState formatState)
        {

        }

        /// <summary>
        /// Surchargeable.
        /// </summary>
        /// <returns>Retourne, par défaut, un MainFormatState avec un ExtendedDataGridFormatState. Si un autre FormatState est personnalisé dans les classes qui surchargent cette méthode, il faut surcharger également <see cref="ConstruireFormatStateAvantSauvegarde"/>.</returns>
        protected virtual MainFormatState ConstruireMainFormatState(MainFormatState mfParDefaut)
        {
            // With nothing extracted, builds the tree MainFormatState, then ContentControl
            // xMvtGrilleUC, then grid xGrilleMouvements. That grid name is the one
            // ObtenirFormatStateGrilleMvt searches for later.
            if (mfParDefaut == null)
            {
                mfParDefaut = new MainFormatState();

                mfParDefaut.FormatStates = new List<FormatStateElementBase>();
                var contentControl = new ContentControlFormatState
                {
                    Name = "xMvtGrilleUC",
                    ChildrenFormatState = new List<FormatStateElementBase>()
                };

                var gridFormatState = new ExtendedDataGridFormatState
                {
                    Name = "xGrilleMouvements",
                    ColumnFormatStates = new List<ExtendedDataGridColumnFormatState>()
                };
                DefinirColonnesFormatStateGrilleMvts(gridFormatState);

                contentControl.ChildrenFormatState.Add(gridFormatState);
                mfParDefaut.FormatStates.Add(contentControl);
            }

            // Runs for both extracted and newly built states. In a new tree the default columns
            // are already present, so the name check adds none of them again.
            CompleterMainFormatState(mfParDefaut);
            return mfParDefaut;
        }

        private void VueModule_ConstruireFormatStateAvantSauvegarde(object sender, ConstruireFormatStateAvantSauvegardeEventArgs e)
        {
            // By default the current format state is saved unchanged. Derived classes that
            // customize other format states override ConstruireFormatStateAvantSauvegarde.
            e.FormatStateASauvegarder = ConstruireFormatStateAvantSauvegarde(e.MfCourant);
        }

        /// <summary>
        /// Surchargable.
        /// </summary>
        /// <returns>Retourne le FormatState à utiliser pour enregistrer en cache.</returns>
        protected virtual MainFormatState ConstruireFormatStateAvantSauvegarde(MainFormatState mfCourant)
        {
            return mfCourant;
        }

        #endregion Méthodes pour la sauvegarde du formatState

        #endregion VueModule

        #region Méthodes pour les Dates de période

        /// <summary>
        /// Modfie les dates de consultation et de visualisation.
        /// </summary>
        protected void MettreAJourDatesConsultation(DateTime? dateDebut, DateTime? dateFin)
        {
            // A null argument, or a date equal to the current one, leaves the consultation start
            // date as it is.
            if (dateDebut.HasValue && !DateDebutConsultation.IsEqualTo(dateDebut))
            {
                DateDebutConsultation = dateDebut.Value;
            }
            if (dateFin.HasValue && !DateFinConsultation.IsEqualTo(dateFin))
            {
                DateFinConsultation = dateFin.Value;
                // The hook runs only when the end date really changes, after the new value has
                // been assigned.
                DateFinConsultationChangedAndApplied();
            }

            // Visualisation dates receive the raw arguments, nulls included, unlike the
            // consultation dates above.
            MettreAJourDatesVisualisation(dateDebut, dateFin);
        }

        protected void MettreAJourDatesVisualisation(DateTime? dateDebut, DateTime? dateFin)
        {
            // Each visualisation date is assigned as given whenever IsEqualTo reports a
            // difference, so a null argument can replace a set date.
            if (!DateDebutVisualisation.IsEqualTo(dateDebut))
            {
                DateDebutVisualisation = dateDebut;
            }
            if (!DateFinVisualisation.IsEqualTo(dateFin))
            {
                DateFinVisualisation = dateFin;
            }
        }

        /// <summary>
        /// Cherhe la période comprise dans un exercice
        /// </summary>
        protected bool ExistePeriodePrecedente(DateTime dateDebut)
        {
            DateTime? dateDebutPeriodePrecedente, dateFinPeriodePrecedente;
            // Delegates to the overload with out parameters and discards the computed dates.
            return ExistePeriodePrecedente(dateDebut, out dateDebutPeriodePrecedente, out dateFinPeriodePrecedente);
        }

        /// <summary>
        /// Cherche la période comprise dans un exercice.
        /// </summary>
        protected bool ExistePeriodePrecedente(DateTime dateReference,
                                               out DateTime? dateDebutPeriodePrecedente,
                                               out DateTime? dateFinPeriodePrecedente)
        {
            dateDebutPeriodePrecedente = null;
            dateFinPeriodePrecedente = null;
            bool result = false;

            // Finds the exercice containing the reference date. If the date comes after the
            // exercice start, the previous period runs from that start to the day before the
            // reference. For example, an exercice starting on day D with reference D+10 gives D to
            // D+9.
            var exerciceResult = DonnerExerciceParDate(dateReference);
            if (exerciceResult.IsSuccess)
            {
                var exercice = exerciceResult.Value;
                if (exercice != null)
                {
                    // La première date est supérieur au début de l'exercive.
                    if (dateReference.IsGreaterThan(exercice.DtDeb))
                    {
                        result = true;
                        dateDebutPeriodePrecedente = exercice.DtDeb;
                        // The previous period always ends the day before the reference, whichever
                        // exercice supplies its start.
                        dateFinPeriodePrecedente = dateReference.AddDays(-1);
                    }
                    else
                    {
                        // Cherche exo passé.
                        var filtreExercice = new FiltreExercice();
                        filtreExercice.DossierId = DossierId;
                        filtreExercice.EtatExercice = FiltreEtatExercice.Ouvert;
                        exerciceResult = ExerciceDataProvider.ObtenirExercicePrecedent(filtreExercice, exercice.Id);
                        if (exerciceResult.IsSuccess)
                        {
                            var exercicePrecedent = exerciceResult.Value;
                            if (exercicePrecedent != null)
                            {
                                result = true;
                                dateDebutPeriodePrecedente = exercicePrecedent.DtDeb;
                                dateFinPeriodePrecedente = dateReference.AddDays(-1);
                            }
                        }
                        else
                        {
                            // A failed lookup is passed to CheckBusinessResult, and the method
                            // returns false with both dates null.
                            CheckBusinessResult(exerciceResult);
                        }
                    }
                }
            }
            else
            {
                // The method also returns false if the exercice for the reference date cannot be
                // loaded. A successful result with a null exercice returns false without calling
                // CheckBusinessResult.
                CheckBusinessResult(exerciceResult);
            }

            return result;
        }

        /// <summary>
        /// DonnerExerciceParDate
        /// </summary>
        protected BusinessResult<Exercice> DonnerExerciceParDate(DateTime dateReference)
        {
            // _listeHistoExercice maps an exercice Id to its start date and end date. Both bounds
            // are inclusive in the comparisons below.
            Guid? exerciceId = null;
            // On verifie si l'exo existe dans notre dictionnaire qui est le plus precedent ?
            foreach (var exercice in _listeHistoExercice)
            {
                foreach (var periode in exercice.Value)
                {
                    // si debut de cet exo <= date choisie
                    if (periode.Key.CompareTo(dateReference) <= 0)
                    {
                        // si la date de fin de cet exo >= date choisie
                        if (periode.Value.CompareTo(dateReference) >= 0)
                        {
                            exerciceId = exercice.Key;
                            // The break leaves only the inner loop, so the outer loop keeps going
                            // and the last cached exercice containing the date wins.
                            break;
                        }
                    }
                }
            }

            BusinessResult<Exercice> exoResult;
            // A null or empty Id means no cached range contains the date, so the exercice is
            // looked up by date instead.
            if (!exerciceId.IsNullOrEmpty())
            {
                // On le charge directement sans appel à la base
                exoResult = ExerciceDataProvider.ChargerExercice(DossierId, exerciceId.Value);
            }
            else
            {
                // on appelle la base pour le récupérer
                var filtreExercice = new FiltreExercice();
                filtreExercice.DossierId = DossierId;

                exoResult = ExerciceDataProvider.ChargerExerciceParDate(filtreExercice, dateReference);
                // Only a successful, non-null result is cached. A failure or a missing exercice is
                // queried again on the next call.
                if (exoResult.IsSuccess && exoResult.Value != null)
                {
                    // on memorise l'exo recupéré
                    Dictionary<DateTime, DateTime> periode = new Dictionary<DateTime, DateTime>();
                    periode.Add(exoResult.Value.DtDeb, exoResult.Value.DtFin);
                    _listeHistoExercice.Add(exoResult.Value.Id, periode);
                }
            }
            return exoResult;
        }

        /// <summary>
        /// Cherche la période succédant une date précedente.
        /// </summary>
        protected bool ExistePeriodeSuivante(DateTime dateFin)
        {
            DateTime? dateDebutPeriodeSuivante, dateFinPeriodeSuivante;
            return ExistePeriodeSuivante(dateFin, out dateDebutPeriodeSuivante, out dateFinPeriodeSuivante);
        }

        /// <summary>
        /// Cherche la période succédant une date précedente.
        /// </summary>
        protected bool ExistePeriodeSuivante(DateTime dateReference, out DateTime? dateDebutPeriodeSuivante, out DateTime? dateFinPeriodeSuivante)
        {
            dateDebutPeriodeSuivante = null;
            dateFinPeriodeSuivante = null;
            bool result = false;

            // Mirrors ExistePeriodePrecedente. A reference date before the exercice end gives a
            // next period from the following day to that end. For example, an exercice ending on
            // day F with reference F-5 gives F-4 to F.
            var exerciceResult = DonnerExerciceParDate(dateReference);
            if (exerciceResult.IsSuccess)
            {
                var exercice = exerciceResult.Value;
                if (exercice != null)
                {
                    // La premiere date est inférieur à la fin de l'exercice.
                    if (dateReference.IsLessThan(exercice.DtFin))
                    {
                        result = true;
                        dateDebutPeriodeSuivante = dateReference.AddDays(1);
                        dateFinPeriodeSuivante = exercice.DtFin;
                    }
                    else
                    {
                        // On tombe sur la fin de l'exercice...
                        // Cherche exo suivant.
                        var filtreExercice = new FiltreExercice();
                        filtreExercice.DossierId = DossierId;
                        filtreExercice.EtatExercice = FiltreEtatExercice.Ouvert;
                        exerciceResult = ExerciceDataProvider.ObtenirExerciceSuivant(filtreExercice, exercice.Id);
                        if (exerciceResult.IsSuccess)
                        {
                            var exercicePrecedent = exerciceResult.Value;
                            if (exercicePrecedent != null)
                            {
                                result = true;
                                dateDebutPeriodeSuivante = dateReference.AddDays(1);
                                dateFinPeriodeSuivante = exercicePrecedent.DtFin;
                            }
                        }
                        else
                        {
                            // On failure, CheckBusinessResult is called and the method returns
                            // false with both dates null.
                            CheckBusinessResult(exerciceResult);
                        }
                    }
                }
            }
            else
            {
                CheckBusinessResult(exerciceResult);
            }

            return result;
        }

        /// <summary>
        /// Cherche à produire une nouvelle période en fonction de <paramref name="typeChargement"/>.
        /// </summary>
        /// <param name="typeChargement">il permet de charger la période avant ou après la période courante.</param>
        protected bool ExisteNouvellePeriode(out DateTime? dateDebutNouvellePeriode, out DateTime? dateFinNouvellePeriode,
            TypeChargementConsultationMvt typeChargement)
        {
            bool result = false;

            dateDebutNouvellePeriode = null;
            dateFinNouvellePeriode = null;
            // The previous period is measured from the visualisation start date and the next from
            // the visualisation end date, so each load extends the displayed range at one edge.
            // Any other load type, or a missing date, returns false with null dates.
            switch (typeChargement)
            {
                case TypeChargementConsultationMvt.PeriodePrecedente:
                    if (DateDebutVisualisation.HasValue)
                    {
                        result = ExistePeriodePrecedente(DateDebutVisualisation.Value,
                                                         out dateDebutNouvellePeriode, out dateFinNouvellePeriode);
                    }
                    break;
                case TypeChargementConsultationMvt.PeriodeSuivante:
                    if (DateFinVisualisation.HasValue)
                    {
                        result = ExistePeriodeSuivante(DateFinVisualisation.Value,
                                                       out dateDebutNouvellePeriode, out dateFinNouvellePeriode);
                    }
                    break;
            }

            return result;
        }

        private bool EgalitePeriodesVisualisationEtConsultation()
        {
            // True only when both the start dates and the end dates of the two ranges match.
            return DateDebutConsultation.IsEqualTo(DateDebutVisualisation) && DateFinConsultation.IsEqualTo(DateFinVisualisation);
        }

        protected void SupprimerAffichageMvtsHorsPeriodeConsultation()
        {
            // Drops loaded movements that fall before the consultation start or after its end.
            // Movements on the boundary dates are kept.
            ListeEntiteLigneConsultation.RemoveWhere(mvt => mvt.Date.IsLessThan(DateDebutConsultation));
            ListeEntiteLigneConsultation.RemoveWhere(mvt => mvt.Date.IsGreaterThan(DateFinConsultation));
        }

        /// <summary>
        /// A surcharger.
        /// </summary>
        protected virtual void DateFinConsultationChangedAndApplied()
        {
        }

        /// <summary>
        /// Set by MemoriserMvtsExtremesPeriodeConsultation and read by
        /// SePositionnerApresChargementPeriode to find the boundary line again after a reload.
        /// </summary>
        protected Guid? PremierMvtPeriodeConsultationId
        {
            get;
            set;
        }

        protected Guid? DernierMvtPeriodeConsultationId
        {
            get;
            set;
        }

        private void MemoriserMvtsExtremesPeriodeConsultation()
        {
            // Uses the filtered count and view positions, so the first and last lines are taken in
            // the current filtered, sorted order. An empty view clears both Ids.
            int count = ListeLigneConsultation.FilteredCount;
            if (count == 0)
            {
                PremierMvtPeriodeConsultationId = null;
                DernierMvtPeriodeConsultationId = null;
                return;
            }
            PremierMvtPeriodeConsultationId = ListeLigneConsultation.GetItemView(0).Id;
            DernierMvtPeriodeConsultationId = ListeLigneConsultation.GetItemView(count - 1).Id;
        }

        protected void SePositionnerApresChargementPeriode(
            TypeChargementConsultationMvt typeChargement)
        {
            LigneConsultationMvtUIView ligneConsultationMvtUIView;
            switch (typeChargement)
            {
                case TypeChargementConsultationMvt.PeriodePrecedente:
                    // After loading the previous period, the line that was first in the
                    // consultation period becomes current, at the junction with the earlier lines.
                    // With no recorded Id or no lines, the first line becomes current.
                    if (PremierMvtPeriodeConsultationId.HasValue && ListeLigneConsultation.HasElement())
                    {
                        ligneConsultationMvtUIView = ListeLigneConsultation.ToList().Find(p => p.Id.IsEqual(PremierMvtPeriodeConsultationId));
                        ListeLigneConsultation.MoveCurrentTo(ligneConsultationMvtUIView);
                    }
                    else
                    {
                        ListeLigneConsultation.MoveCurrentToFirst();
                    }
                    break;
                case TypeChargementConsultationMvt.PeriodeSuivante:
                    // After loading the next period, the line that was last in the consultation
                    // period becomes current, with the same fallback to the first line.
                    if (DernierMvtPeriodeConsultationId.HasValue && ListeLigneConsultation.HasElement())
                    {
                        ligneConsultationMvtUIView = ListeLigneConsultation.ToList().Find(p => p.Id.IsEqual(DernierMvtPeriodeConsultationId));
                        ListeLigneConsultation.MoveCurrentTo(ligneConsultationMvtUIView);
                    }
                    else
                    {
                        ListeLigneConsultation.MoveCurrentToFirst();
                    }
                    break;
                default:
                    ListeLigneConsultation.MoveCurrentToFirst();
                    break;
            }
        }

        private CleLigneConsultationMvtUI ObtenirCleLigneCourante()
        {
            // Guid.Empty with a null Ordre stands for "no current line". PositionnerLigneCourante
            // answers it by moving to the first line.
            CleLigneConsultationMvtUI result = new CleLigneConsultationMvtUI();
            result.Id = Guid.Empty;
            result.Ordre = null;
            // A key is captured only when the module has a current item and the grid list has a
            // current line.
            if (CurrentItem != null && ListeLigneConsultation != null && ListeLigneConsultation.HasElement()
                && ListeLigneConsultation.CurrentItem != null)
            {
                result.Id = ListeLigneConsultation.CurrentItem.Id;
                result.Ordre = ListeLigneConsultation.CurrentItem.Ordre;
            }

            return result;
        }

        private void PositionnerLigneCourante(CleLigneConsultationMvtUI cleLigneCourante)
        {
            if (cleLigneCourante.Id.IsEqual(Guid.Empty))
            {
                ListeLigneConsultation.MoveCurrentToFirst();
                return;
            }
            // Matches on both Id and Ordre, so two lines that share an Id are told apart by their
            // Ordre. If no line matches, the first line becomes current.
            var result = ListeLigneConsultation.ToList().Find(ligne => ligne.Id.IsEqual(cleLigneCourante.Id) && ligne.Ordre == cleLigneCourante.Ordre);

            if (result == null)
            {
                ListeLigneConsultation.MoveCurrentToFirst();
                return;
            }

            ListeLigneConsultation.MoveCurrentTo(result);
        }

        #endregion Méthodes pour les Dates de période

        #region INotificationModule Members

        /// <summary>
        /// LoadNotificationManager
        /// </summary>
        /// <returns>Instance du NotificationManager du Module</returns>
        public NotificationManager NotificationManager
        {
            get
            {
                // The manager is created on first access, and the same instance is returned
                // afterwards.
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                }
                return _notificationManager;
            }
        }

        /// <summary>
        /// Relance le test des messages reçus dans le process des documents client
        /// </summary>
        public void TraiterMessagesRecus()
        {
            NotificationManager.TraiterMessages();
        }

        /// <summary>
        /// Gère l'évènement du NotificationManager lorsque le module devra traiter des messages reçus
        /// </summary>
        private void NotificationManager_OnDemandeTraiterMessagesRecusEvent(object sender, TraiterMessagesNotificationRecusEventArgs e)
        {
            // The module's internal processing runs first, then the message list carried by the
            // event is handled as document notifications.
            InternalTraiterMessagesRecus();
            TraiterMessageNotificationDocument(e.ListeMessage);
        }

        #endregion
    }

    #endregion
}
