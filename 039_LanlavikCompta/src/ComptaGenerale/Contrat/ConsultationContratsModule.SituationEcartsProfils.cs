/*
 * Handles part of the contract-consultation module's commands and its grid display profiles.
 * Setting the situation date runs a check, a period dialog and an exercise reload, then pushes the
 * recomputed start and end dates into the shared `Filtre`. The gap check reads those same `Filtre`
 * dates back to build the interval it sends to a menu command. The buyout and termination commands
 * are enabled only for the grid's current contract. The profile part lazily creates one
 * `MainFormatState`, rejects a load whose form id differs, and builds the default column layouts
 * for the situation, annex-services and movement grids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Interop;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.Menus;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Common.RulesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Consultation des contrats
    /// </summary>
    public partial class ConsultationContratsModule : UICustomModule<RacineConsultationContratVisuel>
        , INotificationModule
    {
        #region Méthodes pour exécution des commandes

        #region Saisie date situation
        /// <summary>
        /// Runs in three stages, each guarded by `lBusinessResult.IsSuccess`: checks and loads the
        /// exercises, shows the period dialog and reloads, then applies the dates to the filter.
        /// Every intermediate result is merged into `lBusinessResult`, so a failure at any stage
        /// skips all later stages.
        /// </summary>
        private void LancerSaisieDateSituation()
        {
            // Left null when the first check fails; the null-conditional tests further down rely
            // on that.
            BusinessResult<List<Exercice>> lBusinessResultListeExerciceDossierHorsArchive = null;

            //Récupération du dossier en cours
            ContextDossierCourant lContexteDossierCourant = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            Guid lIdDossierCourant = lContexteDossierCourant.DossierCourant.Id;

            // The check depends on the module's visa state; when it fails, none of the three
            // stages run and only the final `CheckBusinessResult` reports the error.
            BusinessResult lBusinessResult = ConsultationModuleRules.VerifierSaisieDateSituationPossible(EtatVisaModule);

            //Vérification de la possibilité de lancer la saisie d'une date situation
            if (lBusinessResult.IsSuccess)
            {
                //Force le passage en lecture s'il était en modification
                if (ModeFonctionnementOngletCourant == EnumModeFonctionnementOnglet.ModeModification)
                {
                    // Only when the current tab is in modification mode; this passes it to read
                    // mode before the exercises are loaded and the dialog opens.
                    this.SaveExecutedDefault(EnumModeModification.PasserEnLecture);
                }

                // On récupère la liste des exercices sur lesquels on saisie la date situation.
                lBusinessResultListeExerciceDossierHorsArchive = ExerciceProvider.ObtenirListeExerciceHorsArchive(lIdDossierCourant);
                // Merging means a failed exercise load stops the dialog stage as well as the date
                // update.
                lBusinessResult.Merge(lBusinessResultListeExerciceDossierHorsArchive);

            }

            //Lancement de la saisie de la date situation
            if (lBusinessResult.IsSuccess)
            {
                // If the load succeeded but returned no list, the dialog is not shown and the
                // filter dates stay as they were.
                if (lBusinessResultListeExerciceDossierHorsArchive?.Value != null)
                {
                    // Only an OK result marks the context's situation date invalid; a cancelled
                    // dialog still goes on to the reload below.
                    if (SelectionPeriodesTravailFormProxy.Instance.ShowDialog() == DialogResult.OK)
                    {
                        lContexteDossierCourant.InvaliderDateSituation();
                    }

                    // On recharge la collection d'exercices avec les nouvelles infos.
                    lBusinessResultListeExerciceDossierHorsArchive = ExerciceProvider.ObtenirListeExerciceHorsArchive(lIdDossierCourant);
                    // The reload runs whether or not the dialog was confirmed, so the date
                    // computation below always works on the latest list.
                    lBusinessResult.Merge(lBusinessResultListeExerciceDossierHorsArchive);

                }
            }

            //Affichage du résultat
            if (lBusinessResult.IsSuccess)
            {
                // Reaching this point needs both stages to have succeeded and the reloaded list to
                // be non-null.
                if (lBusinessResultListeExerciceDossierHorsArchive?.Value != null)
                {
                    DateTime lDateDebut;
                    DateTime lDateFin;

                    // Derives the consultation start and end dates from the reloaded exercises,
                    // the context's situation date and its default exercise bounds, and returns
                    // them through the two out parameters.
                    ConsultationModuleRules.DeterminerDateConsultation
                    (
                        lBusinessResultListeExerciceDossierHorsArchive.Value,
                        lContexteDossierCourant.DateSituation,
                        lContexteDossierCourant.DateDebutExerciceParDefaut,
                        lContexteDossierCourant.DateFinExerciceParDefaut,
                        out lDateDebut,
                        out lDateFin
                    );

                    // The handler is detached so that setting both dates inside
                    // `BeginEdit`/`EndEdit` raises no change handling for the intermediate state.
                    // It is reattached afterwards and then called once by hand.
                    this.Filtre.OnFiltresChanged -= FiltresGlobaux_OnFiltresChanged;
                    this.Filtre.BeginEdit();
                    this.Filtre.DateDebut = lDateDebut;
                    this.Filtre.DateFin = lDateFin;
                    this.Filtre.EndEdit();
                    this.Filtre.OnFiltresChanged += FiltresGlobaux_OnFiltresChanged;

                    // Runs the filter-change handler once, as if `DateDebut` had changed, so the
                    // view refreshes with both new dates together.
                    FiltresGlobaux_OnFiltresChanged(this, new PropertyChangedEventArgs(FiltresConsultationContratView.DateDebutProperty.Name));
                }
            }

            // Called on every path, including an early failure, so any error merged above is
            // reported here.
            CheckBusinessResult(lBusinessResult);
        }
        #endregion

        #region Contrôle d'écarts
        /// <summary>
        /// Builds the interval for the gap check from the current filter dates. On success it adds
        /// the situation period id when one matches and runs the gap-control menu command; on
        /// failure it throws the business result instead of only reporting it.
        /// </summary>
        private void LancerControleDesEcarts()
        {
            BusinessResult lBusinessResult;
            // The interval comes from the rules helper, which uses the exercise provider and the
            // filter dates and reports its outcome through `lBusinessResult`.
            Lanlavik.Compta.ComptaGenerale.Common.IntervalDate lIntervalleDate = ConsultationModuleRulesVisuel.DetermineDatesControleDesEcarts(ExerciceProvider, Filtre.DateDebut, Filtre.DateFin, this, out lBusinessResult);

            if (BusinessResultHelperCompta.IsSuccess(lBusinessResult))
            {
                // The interop parameter gets a new date interval whose two bounds are copied from
                // the computed interval.
                ParametresControleEcartEmpruntContratInteropEntity lParametre = new ParametresControleEcartEmpruntContratInteropEntity();
                lParametre.IntervalleDates = new Lanlavik.Compta.Common.Interop.Dates.IntervalleDatesInterop();
                lParametre.IntervalleDates.Date1 = lIntervalleDate.DateDebut;
                lParametre.IntervalleDates.Date2 = lIntervalleDate.DateFin;

                //Ajouté pour CPTA-5859 Activer le contrôle d'écart clic-droit sur une ligne de situation
                BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Periode> lResult = this.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParDtFin(DossierId, Filtre.DateFin );
                lBusinessResult.Merge(lResult);
                // The merged result is reported before its success is tested, so a failed period
                // lookup is shown and the command is then skipped.
                CheckBusinessResult(lBusinessResult);

                if (lBusinessResult.IsSuccess)
                {
                    // `IdSituationP` is set only when a period was found and it is a situation.
                    // Otherwise the command is sent without it.
                    if (lResult.Value != null && lResult.Value.EstSituation)
                        lParametre.IdSituationP = lResult.Value.Id;

                    // After the command runs, the tab-focus handler is called directly to give
                    // focus back to the tab control.
                    CommandMenuManager.EditionCtrleEcartContratCommand.Execute(lParametre);
                DoTabControlGetFocus(this, new EventArgs());
            }
            }
            else
            {
                // Unlike the situation-date command, a failed interval computation here is thrown
                // rather than passed to `CheckBusinessResult`.
                this.ThrowBusinessResult(lBusinessResult);
            }
        }
        #endregion Contrôle d'écarts

        #region LancerRachat command
        /// <summary>
        /// Gère le fait que la commande soit activé ou non, en fonction du contrat contenu dans le XDataGridVisuel.
        /// </summary>
        /// <param name="sender">L'objet (en général le XDataGridVisuel) sur lequel porte le click droit.</param>
        /// <param name="e">Arguments de la fonction.</param>
        public void LancerRachatCanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            // The command stays disabled unless the current contract passes every test below.
            e.CanExecute = false;   // Par défaut, les rachats sont désactivés, en attente de vérification de la possibilité d'activer la menu.
            ContratConsultationContratVisuelView lSelectedVisuelItem = Contrats.CurrentItem;
            // On vérifie la possibilité d'activer la commande...
            if ((lSelectedVisuelItem != null) && lSelectedVisuelItem.Violations.Count == 0)
            {
                // Reached only for a current item with no violations; the contract's own buyout
                // check then decides.
                e.CanExecute = lSelectedVisuelItem.VerifierRachatPossible();    // On vérifie que l'on peut lancer le rachat d'un contrat.
            }
        }
        #endregion LancerRachat command

        #region LancerResiliation command
        /// <summary>
        /// Gère le fait que la commande soit activé ou non, en fonction du contrat contenu dans le XDataGrid agreage.
        /// </summary>
        /// <param name="sender">L'objet (en général le XDataGrid) sur le quel porte le click droit.</param>
        /// <param name="e">Arguments de la fonction.</param>
        public void LancerResiliationCanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            // As for buyouts: disabled by default and re-enabled only after the current contract
            // passes the checks.
            e.CanExecute = false; // Par default, les resiliation sont désactivés, en attente de vérification de la possibilité d'activer la menu.
            ContratConsultationContratVisuelView lSelectedVisuelItem = Contrats.CurrentItem;
            // On vérifie la possibilité d'activer la commande...
            if ((lSelectedVisuelItem != null) && lSelectedVisuelItem.Violations.Count == 0)
            {
                // A null current item or any violation leaves the command disabled without calling
                // the termination check.
                e.CanExecute = lSelectedVisuelItem.VerifierResiliationPossible(); // On vérifie que l'on peut lancer le resiliation pour un contrat de location.
            }
        }
        #endregion LancerResiliation command
        #endregion Méthodes pour exécution des commandes

        #region Gestion des profils
        /// <summary>
        /// MainFocusState should be a singleton
        ///</summary>
        public MainFormatState MainFormatState
        {
            get
            {
                // Created on first read with an empty `FormatStates` list; every later read
                // returns that same instance.
                if (_mainFormatState == null)
                {
                    _mainFormatState = new MainFormatState { FormatStates = new List<FormatStateElementBase>() };                    
                }
                return _mainFormatState;
            }
        }

        /// <summary>
        /// Call on format state manager load format state
        /// </summary>
        /// <param name="sender">Format state manager</param>
        /// <param name="e">Load format state arguments</param>
        void Manager_LoadFormatState(object sender, FormatStateEventArgs e)
        {
            // The comparison is ordinal, so case matters; any other id, including null, throws
            // instead of loading the profile.
            if (!string.Equals(e.MainFormatState.IdForm, "IdFormatStateManagerConsultationContrat", StringComparison.Ordinal))
            {
                throw new ApplicationException("Manager_LoadFormatState : IdFormatStateManagerConsultationContrat n'existe pas.");
            }
        }

        /// <summary>
        /// GetFormatStateGrilleSituation
        /// </summary>
        private static ExtendedDataGridFormatState GetFormatStateGrilleSituation(string name)
        {
            // Builds the default layout for the situation grid under the given name.
            ExtendedDataGridFormatState grilleFormatState = new ExtendedDataGridFormatState();
            grilleFormatState.Name = name;
            grilleFormatState.ColumnFormatStates = new List<ExtendedDataGridColumnFormatState>();
            // `colums` is the same list already assigned to `ColumnFormatStates`, so each `Add`
            // below fills the returned layout directly.
            List<ExtendedDataGridColumnFormatState> colums = grilleFormatState.ColumnFormatStates;

            // This `Add` takes a column name, a visibility and an optional width, so it is an
            // extension method on the column list rather than `List<T>.Add`. Widths are either
            // shared `ComptaResources` constants or literal pixel values.
            colums.Add("xSituationColonneCompteComptable", EnumVisibiliteColonne.VisibleAffichageDefaut, Lanlavik.Compta.Common.ComptaResources.DataGridWidthCompte);
            colums.Add("xSituationColonneCompteContrat", EnumVisibiliteColonne.VisibleAffichageDefaut, Lanlavik.Compta.Common.ComptaResources.DataGridWidthCompte);
            // This call gives no width; the same form is used below for other columns.
            colums.Add("xSituationColonneNumeroOrdre", EnumVisibiliteColonne.Cachee);
            colums.Add("xSituationColonneNumeroContrat", EnumVisibiliteColonne.VisibleAffichageDefaut, Lanlavik.Compta.Common.ComptaResources.DataGridWidthNumeroContrat);

            //Pour CPTA-6226
            colums.Add("xSituationColonneTitreEtablissement", EnumVisibiliteColonne.Cachee, 100);
            // The label and the three cumulative-amount columns use `VisibleForceVisible`, while
            // most others use the default display or `Cachee`.
            colums.Add("xSituationColonneLibelleDuContrat", EnumVisibiliteColonne.VisibleForceVisible, 200);
            colums.Add("xSituationColonneSimulation", EnumVisibiliteColonne.VisibleAffichageDefaut, Lanlavik.Compta.Common.ComptaResources.DataGridWidthCheckBox);
            colums.Add("xSituationColonneDateRealisation", EnumVisibiliteColonne.VisibleAffichageDefaut, Lanlavik.Compta.Common.ComptaResources.DataGridWidthDate);
            colums.Add("xSituationColonneDateDebutPremiereEcheance", EnumVisibiliteColonne.Cachee, Lanlavik.Compta.Common.ComptaResources.DataGridWidthDate);
            colums.Add("xSituationColonneDateDebutDerniereEcheance", EnumVisibiliteColonne.Cachee, Lanlavik.Compta.Common.ComptaResources.DataGridWidthDate);
            colums.Add("xSituationColonneCumulComptabilite", EnumVisibiliteColonne.VisibleForceVisible, Lanlavik.Compta.Common.ComptaResources.DataGridWidthMontant);
            colums.Add("xSituationColonneCumulContrat", EnumVisibiliteColonne.VisibleForceVisible, Lanlavik.Compta.Common.ComptaResources.DataGridWidthMontant);
            colums.Add("xSituationColonneCumulEcart", EnumVisibiliteColonne.VisibleForceVisible, Lanlavik.Compta.Common.ComptaResources.DataGridWidthMontant);
            // The comment and attachment columns are narrow image columns of width 20.
            colums.Add("xSituationColonneCommentaireImage", EnumVisibiliteColonne.VisibleAffichageDefaut, 20);  //Pour CPTA-7961
            colums.Add("xSituationColonnePieceJointeImage", EnumVisibiliteColonne.VisibleAffichageDefaut, 20); //Pour CPTA-7961
            return grilleFormatState;
        }

        /// <summary>
        /// Builds the annex-services grid layout. The empty list assigned first is replaced at the
        /// end by the separately filled `colums` list.
        /// </summary>
        private static ExtendedDataGridFormatState GetFormatStateGrillePrestationAnnexe(string name)
        {
            ExtendedDataGridFormatState grilleFormatState = new ExtendedDataGridFormatState();
            grilleFormatState.Name = name;
            grilleFormatState.ColumnFormatStates = new List<ExtendedDataGridColumnFormatState>();
            // Unlike the situation grid, this is a new list, so the assignment at the end is what
            // puts these columns into the layout.
            List<ExtendedDataGridColumnFormatState> colums = new List<ExtendedDataGridColumnFormatState>();

            colums.Add("xPrestationsAnnexeColonneCompteComptable", EnumVisibiliteColonne.VisibleAffichageDefaut, Lanlavik.Compta.Common.ComptaResources.DataGridWidthCompte);
            // The charge-nature column uses a literal width of 150, where the other columns use
            // resource constants.
            colums.Add("xPrestationsAnnexeColonneNatureDeLaCharge", EnumVisibiliteColonne.VisibleAffichageDefaut, 150);
            colums.Add("xPrestationsAnnexeColonneMontantComptabilite", EnumVisibiliteColonne.VisibleForceVisible, Lanlavik.Compta.Common.ComptaResources.DataGridWidthMontant);
            colums.Add("xPrestationsAnnexeColonneMontantContrat", EnumVisibiliteColonne.VisibleForceVisible, Lanlavik.Compta.Common.ComptaResources.DataGridWidthMontant);
            colums.Add("xPrestationsAnnexeColonneMontantEcart", EnumVisibiliteColonne.VisibleForceVisible, Lanlavik.Compta.Common.ComptaResources.DataGridWidthMontant);

            // Without this assignment the returned layout would keep the empty list created above.
            grilleFormatState.ColumnFormatStates = colums;

            return grilleFormatState;
        }

        /// <summary>
        /// Builds the movement-list grid layout with the same fill-then-assign pattern as the
        /// annex-services grid.
        /// </summary>
        private static ExtendedDataGridFormatState GetFormatStateGrilleListe(string name)
        {
            ExtendedDataGridFormatState grilleFormatState = new ExtendedDataGridFormatState();
            grilleFormatState.Name = name;
            grilleFormatState.ColumnFormatStates = new List<ExtendedDataGridColumnFormatState>();
            List<ExtendedDataGridColumnFormatState> colums = new List<ExtendedDataGridColumnFormatState>();

            //Visa pour CPTA-6386
            colums.Add("xMouvementColonneVisaImage", EnumVisibiliteColonne.VisibleAffichageDefaut, 30);
            // The accounting-account column is `Cachee` here, while the situation grid shows it by
            // default.
            colums.Add("xMouvementColonneCompteComptable", EnumVisibiliteColonne.Cachee, Lanlavik.Compta.Common.ComptaResources.DataGridWidthCompte);
            colums.Add("xMouvementColonneCompteContrat", EnumVisibiliteColonne.VisibleAffichageDefaut, Lanlavik.Compta.Common.ComptaResources.DataGridWidthCompte);
            colums.Add("xMouvementColonneNumeroOrdre", EnumVisibiliteColonne.Cachee);
            colums.Add("xMouvementColonneNumeroContrat", EnumVisibiliteColonne.VisibleAffichageDefaut, Lanlavik.Compta.Common.ComptaResources.DataGridWidthNumeroContrat);
            colums.Add("xMouvementColonneTitreOrganismeLoueur", EnumVisibiliteColonne.VisibleAffichageDefaut, 100);
            colums.Add("xMouvementColonneLibelleContrat", EnumVisibiliteColonne.VisibleForceVisible, 200);
            colums.Add("xMouvementColonneActivite", EnumVisibiliteColonne.VisibleAffichageDefaut, 90);
            colums.Add("xMouvementColonneSimulation", EnumVisibiliteColonne.VisibleAffichageDefaut, Lanlavik.Compta.Common.ComptaResources.DataGridWidthCheckBox);
            colums.Add("xMouvementColonneMontant", EnumVisibiliteColonne.VisibleAffichageDefaut, Lanlavik.Compta.Common.ComptaResources.DataGridWidthMontant);
            colums.Add("xMouvementColonneDateRealisation", EnumVisibiliteColonne.VisibleAffichageDefaut, Lanlavik.Compta.Common.ComptaResources.DataGridWidthDate);

            //Pour CPTA-13932
            colums.Add("xMouvementColonnePeriodicite", EnumVisibiliteColonne.VisibleAffichageDefaut, 70);
            // Period count and periodicity use literal widths of 70 and 50.
            colums.Add("xMouvementColonneNombrePeriodes", EnumVisibiliteColonne.VisibleAffichageDefaut, 50);

            colums.Add("xMouvementColonneDateDebutPremiereEcheance", EnumVisibiliteColonne.Cachee, Lanlavik.Compta.Common.ComptaResources.DataGridWidthDate);
            // On this grid the last-due-date column is shown by default while the first-due-date
            // column is hidden, the reverse of what the situation grid does for the last due date.
            colums.Add("xMouvementColonneDateDebutDerniereEcheance", EnumVisibiliteColonne.VisibleAffichageDefaut, Lanlavik.Compta.Common.ComptaResources.DataGridWidthDate);
            //Pour CPTA-13932
            colums.Add("xMouvementColonneDateProchaineEcheance", EnumVisibiliteColonne.Cachee, Lanlavik.Compta.Common.ComptaResources.DataGridWidthDate);

            //Pour CPTA-13932
            colums.Add("xMouvementColonneDureeRestante", EnumVisibiliteColonne.Cachee, Lanlavik.Compta.Common.ComptaResources.DataGridWidthDate);

            //Pour CPTA-6226
            colums.Add("xMouvementColonneDateOption", EnumVisibiliteColonne.VisibleAffichageDefaut);
            // The option date and buyout value columns are added without a width.
            colums.Add("xMouvementColonneValeurRachat", EnumVisibiliteColonne.VisibleAffichageDefaut);
            colums.Add("xMouvementColonneDateResiliation", EnumVisibiliteColonne.VisibleAffichageDefaut, Lanlavik.Compta.Common.ComptaResources.DataGridWidthDate);
            colums.Add("xMouvementColonneGroupe", EnumVisibiliteColonne.Cachee, 100);
            colums.Add("xMouvementColonneTitreEtablissement", EnumVisibiliteColonne.Cachee, 100);
            colums.Add("xMouvementColonneTypeContrat", EnumVisibiliteColonne.Cachee);
            colums.Add("xMouvementColonneTypeBien", EnumVisibiliteColonne.Cachee, 100);
            colums.Add("xMouvementColonneTvaId", EnumVisibiliteColonne.Cachee);
            colums.Add("xMouvementColonneTvaNonRecuperable", EnumVisibiliteColonne.Cachee);

            // The fee-breakdown amount columns from here down are all `Cachee` and share the
            // amount width constant.
            colums.Add("xMouvementColonneRedevancesAnterieures", EnumVisibiliteColonne.Cachee, Lanlavik.Compta.Common.ComptaResources.DataGridWidthMontant);
            colums.Add("xMouvementColonneLoyersExercice", EnumVisibiliteColonne.Cachee, Lanlavik.Compta.Common.ComptaResources.DataGridWidthMontant);
            colums.Add("xMouvementColonneAssurance", EnumVisibiliteColonne.Cachee, Lanlavik.Compta.Common.ComptaResources.DataGridWidthMontant);
            colums.Add("xMouvementColonnePrestationComplementaire", EnumVisibiliteColonne.Cachee, Lanlavik.Compta.Common.ComptaResources.DataGridWidthMontant);
            colums.Add("xMouvementColonneRedevances", EnumVisibiliteColonne.Cachee, Lanlavik.Compta.Common.ComptaResources.DataGridWidthMontant);
            colums.Add("xMouvementColonneRedevancesTTC", EnumVisibiliteColonne.Cachee, Lanlavik.Compta.Common.ComptaResources.DataGridWidthMontant);
            colums.Add("xMouvementColonneRedevancesComptabilisees", EnumVisibiliteColonne.Cachee, Lanlavik.Compta.Common.ComptaResources.DataGridWidthMontant);
            colums.Add("xMouvementColonneRedevancesRetard", EnumVisibiliteColonne.Cachee, Lanlavik.Compta.Common.ComptaResources.DataGridWidthMontant);
            colums.Add("xMouvementColonneRedevancesAPayerMoinsUnAn", EnumVisibiliteColonne.Cachee, Lanlavik.Compta.Common.ComptaResources.DataGridWidthMontant);
            colums.Add("xMouvementColonneRedevancesAPayerUnCinqAns", EnumVisibiliteColonne.Cachee, Lanlavik.Compta.Common.ComptaResources.DataGridWidthMontant);
            colums.Add("xMouvementColonneRedevancesAPayerPlusCinqAns", EnumVisibiliteColonne.Cachee, Lanlavik.Compta.Common.ComptaResources.DataGridWidthMontant);
            colums.Add("xMouvementColonneRedevancesAPayerRestantes", EnumVisibiliteColonne.Cachee, Lanlavik.Compta.Common.ComptaResources.DataGridWidthMontant);
            colums.Add("xMouvementColonneRedevancesTotal", EnumVisibiliteColonne.Cachee, Lanlavik.Compta.Common.ComptaResources.DataGridWidthMontant);
            colums.Add("xMouvementColonneRedevancesPourcentage", EnumVisibiliteColonne.Cachee, Lanlavik.Compta.Common.ComptaResources.DataGridWidthMontant);

            colums.Add("xMouvementColonneCommentaireImage", EnumVisibiliteColonne.VisibleAffichageDefaut, 20);  //Pour CPTA-7961
            colums.Add("xMouvementColonnePieceJointeImage", EnumVisibiliteColonne.VisibleAffichageDefaut, 20); //Pour CPTA-7961

            // Replaces the empty list set at the start with the filled one before the layout is
            // returned.
            grilleFormatState.ColumnFormatStates = colums;

            return grilleFormatState;
        }

        #endregion
    }
}
