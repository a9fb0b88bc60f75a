/*
 * Handles the commands of the loan consultation screen: situation date entry, edit-mode switches
 * for the loan list and closing operations tabs, opening the general ledger, creating and
 * modifying loans, adjusting and validating loans, visa comments and entity visa, and document
 * association. Each command is a CanExecute/Executed pair. Most CanExecute handlers refuse when
 * the entry or the global filters are in error. The handlers share the Emprunts and Charges
 * collections and their CurrentItem, the ModeSaisi… tab modes, FiltresGlobaux and the
 * _isShowDialogBoxInformation flag. A tab left in Update mode is saved back to read-only before a
 * loan window is opened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.UIEntities;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Common.Fenetres;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Tools;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    public partial class ConsultationEmpruntModule : UICustomModule<ConsultationEmpruntConsultationVisuel>, IDisposable, INotificationModule
    {
        #region Méthodes métiers Dossier / Exercice

        /// <summary>
        /// Static ribbon handler, so it reaches the module through e.EntityView. It checks that the
        /// visa state allows situation date entry, loads the dossier's exercises and, when at least
        /// one is open, opens the work period selection dialog. It then reloads the non-archived
        /// exercises, recomputes the filter date range and redraws the filter band. Every violation
        /// gathered along the way ends up in busVerifPossible and is thrown at the end.
        /// </summary>
        private static void RubanContextuelSaisieDatesSituationsCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationEmpruntModule> e)
        {
            ContextDossierCourant dossierProvider = e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            Guid dossierId = dossierProvider.DossierCourant.Id;
            // The check depends only on the module's visa type, so a refusal stops the handler
            // before any exercise is loaded.
            BusinessResult busVerifPossible = ConsultationModuleRules.VerifierSaisieDateSituationPossible(e.EntityView.VisaModule.TypePose);

            if (!busVerifPossible.IsSuccess)
            {
                e.EntityView.ThrowBusinessResult(busVerifPossible);
                return;
            }

            BusinessResult<List<Exercice>> listExercicesRes = e.EntityView.Adaptateur.ExerciceDataProvider.ChargerListeExercice(dossierId);
            // Merging makes load violations part of the same result that is checked next and
            // thrown at the end.
            busVerifPossible.Merge(listExercicesRes);

            // Stops silently once the checked result fails or no list came back. In that case no
            // dialog is shown and the filters are left untouched.
            if (!e.EntityView.CheckBusinessResult(busVerifPossible) || listExercicesRes.Value == null)
            {
                return;
            }

            // Keeps exercises that are neither closed nor archived, sorted by start date. First()
            // gives the earliest start, and Last().DtFin is the end of the exercise that starts
            // latest. Example: with open exercises A then B, the range runs from A's start to B's
            // end.
            IEnumerable<Exercice> exerciceOuverts = listExercicesRes.Value.Where(exe => !ExerciceRules.EstExerciceClosOuArchive(exe)).OrderBy(exe => exe.DtDeb);

            // When no exercise is open, the whole dialog and filter update is skipped, but the
            // result is still thrown below.
            if (!busVerifPossible.HasViolations() && exerciceOuverts.Any())
            {
                FiltrageSaisieDateSituation filtrage = new FiltrageSaisieDateSituation
                {
                    DossierId = dossierId,
                    DateDebutPremierExerciceOuvert = exerciceOuverts.First().DtDeb,
                    DateFinDernierExerciceOuvert = exerciceOuverts.Last().DtFin
                };

                // Only an OK answer clears the cached situation date on the dossier context.
                // Cancelling keeps the cache, although the range below is recomputed either way.
                if (UIFormProxy<SelectionPeriodesTravailFormProxy>.Instance.ShowDialog() == DialogResult.OK)
                {
                    // On réinitialise les données en cache (elles sont obsolètes)
                    e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).InvaliderDateSituation();
                }

                // Mise à jour liste des exercices hors archives (potentiellement modifié dans SelectionPeriodes), nécessaire pour rigeurposition période
                BusinessResult<List<Exercice>> listHorsArchivesRes = e.EntityView.Adaptateur.ExerciceDataProvider.ObtenirListeExerciceHorsArchive(dossierId);
                // Any violation from this second load is carried into the final throw rather than
                // stopping the handler here.
                busVerifPossible.Merge(listHorsArchivesRes);

                //Détermination des dates
                DateTime minDate;
                DateTime maxDate;
                // Derives the min and max consultation dates from the non-archived exercises, the
                // current situation date and the dossier's default exercise bounds.
                ConsultationModuleRules.DeterminerDateConsultation(listHorsArchivesRes.Value, dossierProvider.DateSituation, dossierProvider.DateDebutExerciceParDefaut, dossierProvider.DateFinExerciceParDefaut, out minDate, out maxDate);

                // On garde les valeurs des filtres, on redessine juste le bandeau supérieur
                e.EntityView.FiltresGlobaux.Entity.DateDebut = minDate;
                e.EntityView.FiltresGlobaux.Entity.DateFin = maxDate;
                // Refresh redraws the filter band from the updated entity. The handler is then
                // invoked by hand with the DateFin property name, so the module reacts as if the
                // user had changed the end date.
                e.EntityView.FiltresGlobaux.Refresh();
                e.EntityView.FiltresGlobaux_OnFiltresChanged(e.EntityView, new PropertyChangedEventArgs(FiltresGlobauxConsultationVisuelView.DateFinProperty.Name));
            }
            // Runs on every path that reaches the dialog branch or skips it, reporting the merged
            // violations from the visa check and both exercise loads.
            e.EntityView.ThrowBusinessResult(busVerifPossible);
        }

        /// <summary>
        /// Static counterpart of the Execute handler. It is enabled only while neither the entry
        /// nor the filters are in error.
        /// </summary>
        private static void RubanContextuelSaisieDatesSituationsCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationEmpruntModule> e)
        {
            e.CanExecute = !e.EntityView.SaisieOuFiltresEnErreur();
        }

        #endregion

        #region Gestion des événements

        #region Onglet Liste des emprunts

        /// <summary>
        /// Événement exécuté central pour la copie du tableau
        /// </summary>
        private void CopierTableauCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Forwards to the standard Copy command, which runs only if it can execute on the
            // current command target.
            ApplicationCommands.Copy.ExecuteIfCan();
        }

        /// <summary>
        /// Événement de contrôle de l'exécution de la commande de copie du tableau, il n'y a pas de contrôle particulier sur cette opération
        /// </summary>
        private void CopierTableauCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Événement exécuté pour les emprunts avec écarts
        /// </summary>
        private void AfficherEmpruntAvecEcartCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Toggles the filter flag, then reapplies the list view's filter so loans are shown or
            // hidden without reloading data.
            UniquementEmpruntsAvecEcartSurOngletRemboursements = !UniquementEmpruntsAvecEcartSurOngletRemboursements;
            RefreshFilterListViewHelper.RefreshFilter(Emprunts);
        }

        /// <summary>
        /// Méthode de contrôle de l'exécution sur l'afficher emprunt avec écart
        /// </summary>
        private void AfficherEmpruntAvecEcartCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Only the global filters are checked here, not the entry state used by most other
            // commands.
            e.CanExecute = !FiltresGlobaux.EstEnErreur;
        }

        /// <summary>
        /// Permet de controler si on peut exécuter la commande de création d'emprunt.
        /// </summary>
        private void CreerEmpruntCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !SaisieOuFiltresEnErreur();
        }

        /// <summary>
        /// Permet de lancer la fenêtre de saisie d'emprunt.
        /// </summary>
        private void CreerEmpruntCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // A list tab in Update mode goes through the else branch of the toggle, which saves
            // and returns to read-only before the creation window opens.
            if (ModeSaisiOngletListeDesEmprunts == RightType.Update)
            {
                PasserEnModificationOngletListeDesEmpruntsCommandExecuted();
            }

            // Opens the creation window for the consulted exercise, then reloads the consultation
            // whatever the window's outcome.
            UIFormProxy<SaisieEmpruntFormProxy>.Instance.ShowModalMulti(ExerciceConsultationEmpruntId);
            ActualiserConsultation();
        }

        /// <summary>
        /// Permet de controler si on passe dans le mode modification de l'onglet liste des emprunts
        /// </summary>
        private bool PasserEnModificationOngletListeDesEmpruntsCommandCanExecute()
        {
            return !SaisieOuFiltresEnErreur();
        }

        /// <summary>
        /// Permet de passer dans le mode modification de l'onglet liste des emprunts
        /// </summary>
        private void PasserEnModificationOngletListeDesEmpruntsCommandExecuted()
        {
            // Works as a toggle. ReadOnly switches to Update. Update is saved, and both modes
            // return to ReadOnly only if the save succeeds; a failed save leaves the tab in
            // Update.
            if (ModeSaisiOngletListeDesEmprunts == RightType.ReadOnly)
            {
                try
                {
                    // The flag is cleared while the selection is reshuffled, and the finally block
                    // restores it even if that throws.
                    _isShowDialogBoxInformation = false;

                    // On unselectionne puis on resélectionne pour mettre l'item en modif
                    var current = Emprunts.CurrentItem;
                    // Walks backwards so the loop stays valid if unselecting removes items from
                    // SelectedItems.
                    for (int i = Emprunts.SelectedItems.Count - 1; i >= 0; i--)
                    {
                        Emprunts.SelectedItems[i].IsSelected = false;
                    }
                    // Moving back to the saved current item reselects it, which is what puts the
                    // row into edit.
                    Emprunts.MoveCurrentTo(current);
                }
                finally
                {
                    _isShowDialogBoxInformation = true;
                }

                ModeSaisiOngletListeDesEmprunts = RightType.Update;
                // The remaining-capital sub-mode only becomes editable for an active exercise when
                // neither the module nor the current loan carries a visa. Otherwise it is forced
                // to ReadOnly.
                if (EstExerciceActif && VisaModule.TypePose != EnumTypeVisa.Visa
                    && Emprunts != null && Emprunts.CurrentItem != null && Emprunts.CurrentItem.VisaTypePose != EnumTypeVisa.Visa)
                {
                    //Ouvre UI pour choix des emprunts a modif pour le k restant
                    ModeSaisiOngletListeDesEmpruntsKRestantDuSaisi = RightType.Update;
                    if (OnNeedPassageModifOngletListeDesEmprunts != null)
                    {
                        // Raised with null sender and arguments; subscribers only learn that the
                        // tab needs its edit UI.
                        OnNeedPassageModifOngletListeDesEmprunts(null, null);
                    }
                }
                else
                {
                    ModeSaisiOngletListeDesEmpruntsKRestantDuSaisi = RightType.ReadOnly;
                }
            }
            else if (Manager.SaveExecutedDefault(this))
            {
                // Both the tab and its remaining-capital sub-mode go back to read-only together
                // after a successful save.
                ModeSaisiOngletListeDesEmprunts = RightType.ReadOnly;
                ModeSaisiOngletListeDesEmpruntsKRestantDuSaisi = RightType.ReadOnly;
            }
        }

        #endregion

        #region Onglet Opérations de clôture

        /// <summary>
        /// Permet de controler si on passe dans le mode modification de l'onglet opérations de clôture
        /// </summary>
        private bool PasserEnModificationOngletOperationsClotureCommandCanExecute()
        {
            // Unlike the loan list tab, the visa and active-exercise conditions are enforced here
            // before entering edit mode.
            return !SaisieOuFiltresEnErreur() && VisaModule.TypePose != EnumTypeVisa.Visa && EstExerciceActif;
        }

        /// <summary>
        /// Permet de passer dans le mode modification de l'onglet opérations de clôture
        /// </summary>
        private void PasserEnModificationOngletOperationsClotureCommandExecuted()
        {
            // Same toggle as the loan list tab, applied to Charges, with no sub-mode to manage.
            if (ModeSaisiOngletOperationsCloture == RightType.ReadOnly)
            {
                try
                {
                    _isShowDialogBoxInformation = false;

                    // On unselectionne puis on resélectionne pour mettre l'item en modif
                    var current = Charges.CurrentItem;
                    for (int i = Charges.SelectedItems.Count - 1; i >= 0; i--)
                    {
                        Charges.SelectedItems[i].IsSelected = false;
                    }
                    Charges.MoveCurrentTo(current);
                }
                finally
                {
                    _isShowDialogBoxInformation = true;
                }

                ModeSaisiOngletOperationsCloture = RightType.Update;
                if (OnNeedPassageModifOngletOperationsCloture != null)
                {
                    // Raised with null sender and arguments, only after the tab has switched to
                    // Update.
                    OnNeedPassageModifOngletOperationsCloture(null, null);
                }
            }
            else if (Manager.SaveExecutedDefault(this))
            {
                ModeSaisiOngletOperationsCloture = RightType.ReadOnly;
            }
        }

        #endregion

        #region GrandLivre de la situation de l'emprunt courant

        private void LancerGrandLivreEmpruntCourantSituationCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // On the closing operations tab the Charges selection decides; on every other tab the
            // Emprunts selection does. Either way, no selection or a single one is allowed.
            if (OngletCourant_EnumIndex == EnumConsultationEmpruntsOngletCourant.OngletOperationsCloture)
            {
                //Sur onglet opérations de clôture possible si pas de multi-sélection
                e.CanExecute = Charges.SelectedItems == null || Charges.SelectedItems.Count <= 1;
            }
            else
            {
                e.CanExecute = Emprunts.SelectedItems == null || Emprunts.SelectedItems.Count <= 1;
            }
        }

        private void LancerGrandLivreEmpruntCourantSituationCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Without the general ledger consultation right the command does nothing, with no
            // message.
            if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.ConsultationGrandLivre))
            {
                //On réccupère le compte affiché dans l'écran sur laquelle on clique pour le transmettre au GL
                string compteDebut = "";

                // Picks the account to open: the charge account on the closing tab, the loan's
                // radical account on other tabs. On the repayments tab, with the waiting-account
                // state active, a classic loan uses its waiting account instead. The account stays
                // an empty string when there is no current item.
                if (OngletCourant_EnumIndex == EnumConsultationEmpruntsOngletCourant.OngletOperationsCloture)
                {
                    if (Charges != null && Charges.CurrentItem != null)
                    {
                        compteDebut = Charges.CurrentItem.CompteChge;
                    }
                }
                else if (OngletCourant_EnumIndex == EnumConsultationEmpruntsOngletCourant.OngletRemboursements)
                {
                    if (Emprunts.CurrentItem != null)
                    {
                        if (States.IsActive(StateSelectionCompteAttente))
                        {
                            if (Emprunts.CurrentItem.ModeRemboursement == EnumModeRemboursementEmprunt.Classique)
                            {
                                //Si mode remboursement classique : grand livre du compte d'attente
                                compteDebut = Emprunts.CurrentItem.CompteAttente;
                            }
                            else
                            {
                                //Si mode remboursement infra-annuel : grand livre du compte du radical (car pas de compte d'attente pour ce mode remboursement)
                                compteDebut = Emprunts.CurrentItem.EntiteCompte.CaracteristiqueCompteEmprunt.Compte;
                            }
                        }
                        else
                        {
                            compteDebut = Emprunts.CurrentItem.EntiteCompte.CaracteristiqueCompteEmprunt.Compte;
                        }
                    }
                }
                else
                {
                    if (Emprunts.CurrentItem != null)
                    {
                        compteDebut = Emprunts.CurrentItem.EntiteCompte.CaracteristiqueCompteEmprunt.Compte;
                    }
                }

                // The ledger covers the date part of the global filter range in management mode.
                ContexteConsultationGL contecteconsult = new ContexteConsultationGL()
                {
                    Compte = compteDebut,
                    DateDebutConsultation = FiltresGlobaux.DateDebut.Date,
                    DateFinConsultation = FiltresGlobaux.DateFin.Date,
                    ModeFiscalGestion = ModeFiscalGestion.Gestion
                };

                ContextDossierCourant dossierProvider = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
                // The situation date is invalidated first so the value tested next is reread
                // rather than taken from a stale cache.
                dossierProvider.InvaliderDateSituation();
                if (dossierProvider.DateSituation.HasValue)
                {
                    PeriodeDataProvider periodeProvider = InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description);
                    // The period cache is cleared too, so the situation list matches the freshly
                    // reread situation date.
                    periodeProvider.InvaliderCachePeriode();
                    BusinessResult<List<Periode>> situationsResult = periodeProvider.ChargerListePeriodeSituation(dossierProvider.DossierCourant.Id);
                    // Violations are reported, but the ledger still opens; only the situation
                    // period id depends on a successful load.
                    CheckBusinessResult(situationsResult);
                    if (situationsResult.IsSuccess && situationsResult.Value != null)
                    {
                        var listSituations = situationsResult.Value;
                        // Attention ici ce n'est pas le but de comparer les dates mais des dateTime qui proviennent du même endroit pour éviter les décalages.
                        Periode situationResult = listSituations.Where(p => p.EstSituation && p.DtFin.Equals(dossierProvider.DateSituation)).FirstOrDefault();
                        if (situationResult != null)
                        {
                            contecteconsult.PeriodeSituationId = situationResult.Id;
                        }
                    }
                }

                ContexteInformationGL situationEmpruntContextExec = new ContexteInformationGL(contecteconsult);

                UIFormProxy<ConsultationGLFormProxy>.Instance.Show(situationEmpruntContextExec);
            }
        }

        #endregion

        /// <summary>
        /// Permet de controler si on peut ouvrir la fenêtre de modification d'emprunt pour l'emprunt sélectionné
        /// </summary>
        private void LancerEmpruntModificationCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !SaisieOuFiltresEnErreur();
        }

        /// <summary>
        /// Permet de lancer la fenêtre de saisie d'emprunt en mode modification.
        /// </summary>
        private void LancerEmpruntModificationCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Saves and leaves Update mode first, so the modification window does not open over
            // unsaved tab edits.
            if (ModeSaisiOngletListeDesEmprunts == RightType.Update)
            {
                // On met la saisie en saisi si on clique sur une fonction
                PasserEnModificationOngletListeDesEmpruntsCommandExecuted();
            }

            // Guid.Empty means no loan. On the closing tab the id comes from the current charge's
            // EmpruntId, elsewhere from the current loan.
            var empruntId = Guid.Empty;
            if (OngletCourant_EnumIndex == EnumConsultationEmpruntsOngletCourant.OngletOperationsCloture)
            {
                if (Charges != null && Charges.CurrentItem != null)
                {
                    empruntId = Charges.CurrentItem.EmpruntId;
                }
            }
            else if (Emprunts != null && Emprunts.CurrentItem != null)
            {
                empruntId = Emprunts.CurrentItem.Id;
            }
            if (!empruntId.IsEqual(Guid.Empty))
            {
                // A new local context keyed on the loan id is created for each opening. Window
                // synchronisation is set up before the window is shown so it is in place when the
                // window opens.
                _entityContext = new EntityLocalUIContext(empruntId);
                InitialiserSynchronisationFenetres();
                UIFormProxy<ModificationEmpruntFormProxy>.Instance.ShowPourUnEmpruntAvecExercice(empruntId, EntityContext, ExerciceConsultationEmpruntId);
            }
            else
            {
                // Si aucun emprunt sélectionné
                DialogBox.Warning(GetResource("AucunEmpruntSelectionne"));
            }
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Permet de recopier le compte debut des filtres sur le compte fin
        /// </summary>
        public void RecopierFiltresCompteDebutSurCompteFin()
        {
            // The copy is wrapped in BeginEdit/EndEdit so it is committed as a single filter edit.
            FiltresGlobaux.BeginEdit();
            FiltresGlobaux.CompteFin = FiltresGlobaux.CompteDebut;
            FiltresGlobaux.EndEdit();
        }

        /// <summary>
        /// Permet de recopier la date de début des filtres sur la date de fin
        /// </summary>
        public void RecopierFiltresDateDebutSurDateFin()
        {
            // Same edit bracket as the account copy, applied to the date range.
            FiltresGlobaux.BeginEdit();
            FiltresGlobaux.DateFin = FiltresGlobaux.DateDebut;
            FiltresGlobaux.EndEdit();
        }
        #endregion

        #region Commande spécifique

        /// <summary>
        /// Événement qui permet de controler si l'actualisation de la consultation est possible.
        /// </summary>
        private void ActualiserConsultationCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !SaisieOuFiltresEnErreur();
        }

        /// <summary>
        /// Permet d'actualiser la consultation
        /// </summary>
        private void ActualiserConsultationCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            ActualiserConsultation();
        }

        #endregion

        #region Commandes visa / devise

        private void AjusterEmpruntCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Enabled only when the current loan itself reports that it can be adjusted.
            e.CanExecute = Emprunts != null && Emprunts.CurrentItem != null && Emprunts.CurrentItem.EstEmpruntAjustable;
        }

        private void AjusterEmpruntCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // The adjustment result comes back through the out parameter. On failure it is thrown
            // and the totals and radical indicator are left untouched.
            BusinessResult busRes;
            AjusterEmprunt(Emprunts.CurrentItem, out busRes);
            if (!busRes.IsSuccess)
            {
                ThrowBusinessResult(busRes);
                return;
            }

            // Totals are recomputed because the adjustment changes the loan amounts.
            InitDataTotalEmprunts();

            // Mise à jour de l'affichage du checkbox des radicaux et des soldes des radicaux
            RadicalConsultationVisuelView radical = Radicaux.FirstOrDefault(delegate (RadicalConsultationVisuelView radic) { return string.Equals(radic.Code, Emprunts.CurrentItem.RadicalCompte); });
            if (radical != null)
            {
                radical.IndicateurMAJMontantCapitalPrevu = !radical.IndicateurMAJMontantCapitalPrevu;
            }
        }

        private void ValiderEmpruntCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = Emprunts != null && Emprunts.CurrentItem != null && Emprunts.CurrentItem.EstEmpruntValidable;
        }

        private void ValiderEmpruntCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (Emprunts != null && Emprunts.CurrentItem != null)
            {
                // An adjustable loan is adjusted before validation, and a failed adjustment stops
                // validation.
                if (Emprunts.CurrentItem.EstEmpruntAjustable)
                {
                    BusinessResult busRes = null;
                    AjusterEmprunt(Emprunts.CurrentItem, out busRes);
                    if (!busRes.IsSuccess)
                    {
                        ThrowBusinessResult(busRes);
                        return;
                    }
                }

                BusinessResult busResInfo;
                ValiderEmprunt(Emprunts.CurrentItem, out busResInfo);
                // Validation violations are shown on the loan row itself, not at module level.
                if (busResInfo.HasViolations())
                {
                    Emprunts.CurrentItem.ThrowBusinessResult(busResInfo);
                    return;
                }
                // After committing the edit, the loan is marked as fully repaid and redrawn. The
                // cursor then moves to the next loan so several loans can be validated in a row.
                EndEdit();
                Emprunts.CurrentItem.Entity.EcheancesToutesRemboursees = true;
                Emprunts.CurrentItem.Refresh();
                Emprunts.MoveCurrentToNext();
            }
        }

        private void PoserAnnulerVisaEntiteCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Requires a clean entry, a visa allowed for the selection, an active exercise, and a
            // current loan whose simulation accepts an entity visa.
            e.CanExecute = !SaisieOuFiltresEnErreur()
                && ConsultationModuleRules.VerifierPoseVisaEntitePossible(!IsExerciceSelectionneStricte).IsSuccess
                && EstExerciceActif
                && Emprunts.CurrentItem != null && VisaRules.VerifierPoseVisaEntite(Emprunts.CurrentItem.Simulation).IsSuccess;
        }

        private void PoserAnnulerVisaEntiteCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            ViserDeviserEntite();
        }

        private void AfficherCommentaireVisaCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Always enabled; the period check is done when the command runs.
            e.CanExecute = true;
        }

        private void AfficherCommentaireVisaCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Refuses when the filter period does not allow a module visa for the selected
            // exercise.
            BusinessResult busVerifPossible = ConsultationModuleRules.VerifierPoseVisaModulePossibleSelonPeriodeFiltre(ExerciceSelection, FiltresGlobaux.DateDebut, FiltresGlobaux.DateFin);
            if (busVerifPossible.HasViolations())
            {
                ThrowBusinessResult(busVerifPossible);
                return;
            }

            // The comment opens read-only when the module is already visa'd and editable
            // otherwise.
            RightType viseeMode = RightType.Update;
            if (VisaModule.TypePose == EnumTypeVisa.Visa)
            {
                viseeMode = RightType.ReadOnly;
            }
            CommentaireVisuel commentaire = new CommentaireVisuel { Commentaire = VisaModule.Commentaire };
            // Only an OK answer applies the comment: first to the in-memory visa inside an edit
            // block, then to the server through a separate object. That object references the
            // filter end date and the default domain and dossier.
            if (UIFormProxy<CommentaireFormProxy>.Instance.ShowModal(commentaire, viseeMode) == DialogResult.OK)
            {
                VisaModule.BeginEdit();
                VisaModule.Commentaire = commentaire.Commentaire;
                VisaModule.EndEdit();

                // Gestion de l'enregistrement du Commentaire Visa au niveau Module Emprunt
                Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModuleEmprunt = new Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule
                {
                    Commentaire = commentaire.Commentaire,
                    DateReference = FiltresGlobaux.DateFin,
                    DomaineId = EntreeComptaUIContext.DefaultContext.IdDomaine,
                    DossierId = EntreeComptaUIContext.DefaultContext.DossierId
                };
                // The same result variable is reused for the save. A violation stops before
                // MajVariablesDico, leaving the in-memory comment already updated.
                ServiceProviderHelper<IVisaEmpruntService>.Instance.EnregistrerCommentaireVisaModuleEmprunt(visaModuleEmprunt, out busVerifPossible);
                if (busVerifPossible.HasViolations())
                {
                    ThrowBusinessResult(busVerifPossible);
                    return;
                }
                MajVariablesDico();
            }
        }
        #endregion

        #region Commandes ged

        private void AssocierDissocierDocumentCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Needs a non-empty list with a current loan, and at most one selected row.
            e.CanExecute = Emprunts != null && Emprunts.Any() && Emprunts.CurrentItem != null;

            e.CanExecute = e.CanExecute && (Emprunts.SelectedItems == null || Emprunts.SelectedItems.Count <= 1);   //Pas de multi-sélection
        }

        private void AssocierDissocierDocumentCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            GEDHelper.AssocierPourConsultation<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(Emprunts.CurrentItem);
            // The document count is recomputed after association, falling back to 0 when the
            // document list or its items are null.
            Emprunts.CurrentItem.GedDocumentsItemsCount = Emprunts.CurrentItem.GedDocuments == null || Emprunts.CurrentItem.GedDocuments.Items == null ? 0 : Emprunts.CurrentItem.GedDocuments.Items.Count;
        }

        private void VisualiserDocumentCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Same conditions as association: a current loan and no multi-selection.
            e.CanExecute = Emprunts != null && Emprunts.Any() && Emprunts.CurrentItem != null;

            e.CanExecute = e.CanExecute && (Emprunts.SelectedItems == null || Emprunts.SelectedItems.Count <= 1);   //Pas de multi-sélection
        }

        private void VisualiserDocumentCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Shows the current loan's documents through the module's document viewing service.
            GEDHelper.Visualiser<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(Emprunts.CurrentItem, ServiceGEDInteropVisu);
        }

        #endregion

        #region Gestion des états des module pour lancement états

        private void RemboursementEcheancesModuleEmpruntPourPeriodeConsultationCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The only condition is that an exercise is selected.
            e.CanExecute = ExerciceSelection != null;
        }

        #endregion

    }
}
