/*
 * Loads the loan consultation data into the module and keeps the loan grids' event wiring in step
 * with the selected tab. ChargementConsultationEmprunt picks a situation date and resolves the
 * analytic fiscal year and its first axis. It then asks the adapter for situations, radicals,
 * loans and, optionally, closing charges, copies the filters the adapter returned back into the
 * global filters, and refills and refreshes the entity lists. MiseAJourOngletCourant either wires
 * the current tab's handlers through the Cablage methods, or only refilters the views and
 * recomputes the totals that tab shows. DecablageOngletSyntheseCapital removes what
 * CablageOngletSyntheseCapital adds and saves the current sorts in _trisSynthese, which
 * InitialisationTriOngletSyntheseCapital re-adds later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using static Lanlavik.Windows.DialogBox;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Tools;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt {

    /// <summary>
    /// Module du consultation des emprunts.
    /// </summary>
    public partial class ConsultationEmpruntModule : UICustomModule<ConsultationEmpruntConsultationVisuel>, INotificationModule {

        /// <summary>
        /// Charge la liste des emprunts
        /// </summary>
        public bool ChargementConsultationEmprunt(bool bfiltresParDefaut, bool AvecChargesCloture) {
            // The wait status is turned off in the finally block, so every return path and any
            // exception leave the busy indicator off.
            Wait.EnableWaitStatus();
            try {
                DateTime dtSituation;

                // Si on charge par defaut on prend la date de fin de l'exercice choisi
                if (bfiltresParDefaut) {
                    // With default filters, the situation date is the end date of the current
                    // file's default fiscal year; otherwise the end date of the global filters is
                    // used.
                    dtSituation = this.InstanceFor<ContextDossierCourant>().ExerciceParDefaut.DtFin;
                } else {
                    dtSituation = this.FiltresGlobaux.DateFin;
                }

                //Determination de l'Id de l'exercice analytique en fonction de la date de fin de situation
                ExerciceAnalytiqueId = ComptaGenerale.Analytiques.CalculAnalytiqueRules.DeterminerExerciceIdEmpruntsContrats(this.InstanceFor<ExerciceDataProvider>().ChargerListeExercice(this.DossierId).Value, null, dtSituation, false);
                // Only the first axis returned for the analytic year is kept; when the call has
                // violations or returns no axis, AxeId keeps its previous value.
                BusinessResult<IEnumerable<Axe>> resultAxe = this.InstanceFor<AxeDataProvider>().ChargerListeAxe(null, this.DossierId, ExerciceAnalytiqueId);
                if(this.CheckBusinessResult(resultAxe) && resultAxe.Value.IsNotNullOrEmpty()) {
                    AxeId = resultAxe.Value.First().Id;
                }

                BusinessResult result;
                // The default filters are initialised against the current file's situation date
                // rather than dtSituation; any violation skips all loading and is raised in the
                // else branch at the end.
                InitialisationFiltreDefault(false, this.InstanceFor<ContextDossierCourant>().DateSituation, out result);
                if (!result.HasViolations()) {
                    #region Initialisation des listes
                    // Each list is created on first load and cleared on later loads, so the same
                    // list instance stays on the entity across reloads.
                    if (this.Entity.Situations == null) {
                        this.Entity.Situations = new List<SituationConsultationVisuel>();
                    } else {
                        this.Entity.Situations.Clear();
                    }

                    if (this.Entity.Emprunts == null) {
                        this.Entity.Emprunts = new List<EmpruntConsultationVisuel>();
                    } else {
                        this.Entity.Emprunts.Clear();
                    }

                    if (this.Entity.Radicaux == null) {
                        this.Entity.Radicaux = new List<RadicalConsultationVisuel>();
                    } else {
                        this.Entity.Radicaux.Clear();
                    }

                    // Destruction des liste pour charges
                    if (AvecChargesCloture) {
                        // creation ou suppression des listes pour charges
                        if (this.Entity.Charges == null) {
                            this.Entity.Charges = new List<InfoChargeClotureEmprunt>();
                        } else {
                            this.Entity.Charges.Clear();
                        }

                        if (this.Entity.CompteCharges == null) {
                            this.Entity.CompteCharges = new List<CompteChargeEmpruntConsultationVisuel>();
                        } else {
                            this.Entity.CompteCharges.Clear();
                        }
                    }
                    #endregion

                    #region Recuperation des informations

                    // The current situation position is read before the views are refilled so that
                    // it can be restored below on the capital synthesis tab.
                    int curpos = this.Situations.CurrentPosition;

                    // The entity's global filters go to the adapter by ref, and whatever object
                    // comes back is copied field by field into FiltresGlobaux below.
                    FiltresConsultationEmprunt filtresRemontedAdaptateur = this.Entity.FiltresGlobaux;

                    VisaModuleEmpruntConsultationVisuel visaModuleEmpruntConsultationVisuel;
                    List<SituationConsultationVisuel> situationsConsultationVisuel;
                    List<RadicalConsultationVisuel> radicauxConsultationVisuel;
                    List<EmpruntConsultationVisuel> empruntsConsultationVisuel;
                    // The two closing-charge outputs stay null when the variant without closing
                    // information is used.
                    List<InfoChargeClotureEmprunt> chargesClotureEmprunts = null;
                    List<CompteChargeEmpruntConsultationVisuel> chargesComptesEmprunts = null;
                    if (!AvecChargesCloture) {
                        this.Adaptateur.ChargerListes(ref filtresRemontedAdaptateur, this.Entity, bfiltresParDefaut, ExerciceAnalytiqueId, out visaModuleEmpruntConsultationVisuel, out situationsConsultationVisuel, out radicauxConsultationVisuel, out empruntsConsultationVisuel, out result);
                        if (result.HasViolations()) {
                            // A failed load marks the module as critical and raises the
                            // violations; the lists were already cleared above, so they stay
                            // empty.
                            this.IsCriticalState = true;
                            this.ThrowBusinessResult(result);
                            return false;
                        }
                    } else {
                        this.Adaptateur.ChargerListesAvecInfosCloture(ref filtresRemontedAdaptateur, this.Entity, bfiltresParDefaut, ExerciceAnalytiqueId, out visaModuleEmpruntConsultationVisuel, out situationsConsultationVisuel, out radicauxConsultationVisuel, out empruntsConsultationVisuel, out chargesClotureEmprunts, out chargesComptesEmprunts, out result);
                        if (result.HasViolations()) {
                            this.IsCriticalState = true;
                            this.ThrowBusinessResult(result);
                            return false;
                        }
                        // This is the only place in the method that sets InfoDeClotureChargees,
                        // and nothing here resets it when loading without closing information.
                        InfoDeClotureChargees = true;
                    }

                    #region Remontée des filtres depuis l'adaptateur
                    this.FiltresGlobaux.Entity.DateDebut = filtresRemontedAdaptateur.DateDebut;
                    this.FiltresGlobaux.Entity.DateFin = filtresRemontedAdaptateur.DateFin;
                    this.FiltresGlobaux.Entity.CompteDebut = filtresRemontedAdaptateur.CompteDebut;
                    this.FiltresGlobaux.Entity.CompteFin = filtresRemontedAdaptateur.CompteFin;
                    this.FiltresGlobaux.Entity.DateFinExerciceReference = filtresRemontedAdaptateur.DateFinExerciceReference;
                    this.FiltresGlobaux.Entity.Simulation = filtresRemontedAdaptateur.Simulation;
                    this.FiltresGlobaux.Entity.StadeRemboursement = filtresRemontedAdaptateur.StadeRemboursement;
                    // Copying the categories first keeps them if the adapter's Categories and
                    // FiltresGlobaux.Entity.Categories are the same collection, which the Clear
                    // below would otherwise empty before they are added back.
                    List<EnumCategorieEmprunt> listeCategorieModifie = new List<EnumCategorieEmprunt>();
                    foreach(EnumCategorieEmprunt categorie in filtresRemontedAdaptateur.Categories) {
                        listeCategorieModifie.Add(categorie);
                    }
                    this.FiltresGlobaux.Entity.Categories.Clear();
                    foreach(EnumCategorieEmprunt categorie in listeCategorieModifie) {
                        this.FiltresGlobaux.Entity.Categories.Add(categorie);
                    }
                    // The filter view is refreshed only after every filter field has been
                    // assigned.
                    this.FiltresGlobaux.Refresh();
                    #endregion

                    // The visa, situations, radicals and loans are each assigned or appended to
                    // the entity, and then their view is refreshed so the grids show the new data.
                    this.Entity.VisaModule = visaModuleEmpruntConsultationVisuel;

                    this.VisaModule.Refresh();

                    this.Entity.Situations.AddRange(situationsConsultationVisuel);
                    this.Situations.Refresh();

                    this.Entity.Radicaux.AddRange(radicauxConsultationVisuel);
                    this.Radicaux.Refresh();

                    this.Entity.Emprunts.AddRange(empruntsConsultationVisuel);
                    this.Emprunts.Refresh();

                    if (AvecChargesCloture) {
                        this.Entity.CompteCharges.AddRange(chargesComptesEmprunts);
                        this.CompteCharges.Refresh();

                        // Closing charges are appended only when the adapter returned a list;
                        // otherwise Charges stays empty after the Clear above.
                        if (chargesClotureEmprunts != null) {
                            this.Entity.Charges.AddRange(chargesClotureEmprunts);
                            this.Charges.Refresh();
                        }
                    }

                    #endregion

                    // On reinitialise les flags simulation globaux et on met a jour la partie simulation du remboursement des clotures
                    this.ReinitialiseFlagsSimulation(true, true);
                    // Simulation flags are recomputed from the freshly loaded loans and situations
                    // with the filters just copied back, so this must follow the list refreshes
                    // above.
                    MetAJourFlagsSimulationPourSituations(this.Emprunts, this.Situations, this.FiltresGlobaux.Entity);

                    // deplacer la position de la liste des situations
                    if (this.OngletCourant_EnumIndex == EnumConsultationEmpruntsOngletCourant.OngletSyntheseCapital) {
                        // If the situation at position 2 was current before the reload, position 2
                        // is selected again; a negative position falls back to the first
                        // situation.
                        if (curpos >= 0) {
                            this.Situations.MoveCurrentToPosition(curpos);
                        } else {
                            this.Situations.MoveCurrentToPosition(0);
                        }
                    }

                    //Chargement des documents associés via la GED
                    GedInteropServiceSender.ChargerGEDDocuments(this.Emprunts.Cast<IGedInterop>());

                    return true;
                } else {
                    // Violations from the default filter initialisation are raised without setting
                    // IsCriticalState, unlike adapter failures.
                    this.ThrowBusinessResult(result);
                    return false;
                }
            } finally {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Shows a warning and returns true while an edit is in progress, so the caller can abandon
        /// its action; otherwise returns false with no message.
        /// </summary>
        private bool BloquerActionSiEditionEnCours() {
            if (this.IsEditing) {
                DialogBoxService.Warning(GetResource("MessageBlocageSiEdition"));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Actualise l'onglet courant
        /// </summary>
        public void MiseAJourOngletCourant(bool cablageDesEventsNouvelOnglet) {

            // suppression des onglets lies aux emprunts sans exercice selectionne
            if (!EstExerciceSelectionne) {
                // Without a selected fiscal year, the current tab is forced to the loan list
                // whatever tab was active.
                OngletCourant_Index = (int)EnumConsultationEmpruntsOngletCourant.OngletListeDesEmprunts;
            }

            // cablage des evenements avec decablage potentiels des anciens onglets
            if (cablageDesEventsNouvelOnglet) {

                // decablage potentiel des anciens onglets
                if (this.Charges.IsNotNullOrEmpty()) {
                    // The charges selection handler is detached only when Charges is non-empty.
                    this.Charges.SelectionChanged -= new NotifyCollectionChangedEventHandler(Charges_SelectionChanged);
                }

                // cablage des evenements de la grille
                switch (this.OngletCourant_EnumIndex) {
                    case EnumConsultationEmpruntsOngletCourant.OngletSyntheseCapital:
                        // When IndexOngletSauvegarde is 3, the three wiring methods skip their own
                        // list refresh; the closing tab's wiring takes no such flag.
                        this.CablageOngletSyntheseCapital((this.IndexOngletSauvegarde != 3));
                        break;
                    case EnumConsultationEmpruntsOngletCourant.OngletListeDesEmprunts:
                        this.CablageOngletListeEmprunts((this.IndexOngletSauvegarde != 3));
                        break;
                    case EnumConsultationEmpruntsOngletCourant.OngletRemboursements:
                        this.CablageOngletRemboursements((this.IndexOngletSauvegarde != 3));
                        break;
                    case EnumConsultationEmpruntsOngletCourant.OngletOperationsCloture:
                        this.CablageOngletCloture();
                        break;
                }
            } else {

                // cablage des evenements de la grille
                switch (this.OngletCourant_EnumIndex) {
                    case EnumConsultationEmpruntsOngletCourant.OngletSyntheseCapital:
                        // Without rewiring, only the views this tab uses are refiltered: here
                        // situations, radicals and loans, but not charges.
                        this.RafraichissementListes(true, true, true, false);
                        break;
                    case EnumConsultationEmpruntsOngletCourant.OngletListeDesEmprunts:
                        this.RafraichissementListes(false, false, true, false);
                        this.InitDataTotalEmprunts();
                        break;
                    case EnumConsultationEmpruntsOngletCourant.OngletRemboursements:
                        this.RafraichissementListes(false, true, true, false);
                        // Echeance details are determined after the radical and loan views have
                        // been refiltered, and the totals are recomputed last.
                        this.DetermineDetailEcheancesCourant();
                        this.InitDataTotalEmprunts();
                        break;
                    case EnumConsultationEmpruntsOngletCourant.OngletOperationsCloture:
                        this.RafraichissementListes(false, false, true, true);
                        this.InitDataTotalOngletCloture();
                        break;
                }
            }
        }

        /// <summary>
        /// Rafraichissement des listes filtrees apres un ajout / suppression / modification d'element a l'une des listes
        /// </summary>
        public void RafraichissementListes(bool situations, bool radicaux, bool emprunts, bool charges) {
            // Each flag selects one view to refilter; for example, (false, false, true, false)
            // refilters only Emprunts.
            if (situations) {
                RefreshFilterListViewHelper.RefreshFilter(this.Situations);
            }
            if (radicaux) {
                RefreshFilterListViewHelper.RefreshFilter(this.Radicaux);
            }
            if (emprunts) {
                RefreshFilterListViewHelper.RefreshFilter(this.Emprunts);
            }
            if (charges) {
                RefreshFilterListViewHelper.RefreshFilter(this.Charges);
            }
        }

        #region Synthese des emprunts
        /// <summary>
        /// Cablage de l'onglet synthese des emprunts
        /// </summary>
        public void CablageOngletSyntheseCapital(bool rafraichirListe) {
            // Evenement pour les emprunts
            SituationsProperty.CurrentItemChange += new EventHandler<CurrentItemChangeEventArgs<SituationConsultationVisuelView>>(this.SituationsProperty_CurrentItemChange);
            // Refresh of the loans view is suspended while the handlers, grouping and title are
            // set up, and it is re-enabled in finally even if one of these steps throws.
            this.Emprunts.DisableRefresh();
            try {
                EmpruntsProperty.PreviewCurrentItemChange += new EventHandler<PreviewCurrentItemChangeEventArgs<EmpruntConsultationVisuelView>>(this.EmpruntsProperty_PreviewCurrentItemChangeOngletSyntheseCapital);
                EmpruntsProperty.CurrentItemChange += new EventHandler<CurrentItemChangeEventArgs<EmpruntConsultationVisuelView>>(this.EmpruntsProperty_CurrentItemChangeOngletSyntheseCapital);
                EmpruntsProperty.PreviewFilter += new EventHandler<PreviewFilterEventArgs<EmpruntConsultationVisuelView>>(this.EmpruntsProperty_PreviewFilterOngletSyntheseCapital);

                // Affectation d'une curentItem a la liste si aucun item n'est selectionné
                if (this.Situations.CurrentItem == null) {
                    // When no situation is current, the first one is made current.
                    this.Situations.MoveCurrentToFirst();
                }

                // Tri sur radical
                this.InitialisationRegroupementParRadical();

                //Traitement du titre de la grille des emprunts
                this.MetAJour_GrilleEmpruntsTitre();
            } finally {
                this.Emprunts.EnableRefresh();
            }

            if (rafraichirListe) {
                // The optional refilter runs only after refresh of the loans view has been
                // re-enabled.
                this.RafraichissementListes(true, true, true, false);
            }
        }

        /// <summary>
        /// Initialisation des tris si changement d'onglet
        /// </summary>
        public void InitialisationTriOngletSyntheseCapital() {
            // The saved sorts are appended to any sort descriptions already present; clearing them
            // is done in DecablageOngletSyntheseCapital, not here.
            foreach (SortDescription tri in _trisSynthese) {
                this.Emprunts.SortDescriptions.Add(tri);
            }
        }

        /// <summary>
        /// Decablage de l'onglet synthese des emprunts
        /// </summary>
        public void DecablageOngletSyntheseCapital() {
            // Grouping is released and the current sorts are saved in _trisSynthese before being
            // cleared, so InitialisationTriOngletSyntheseCapital can restore them.
            this.LibereGroupDescriptionsEmprunts();

            //Sauvegarde des tris courant
            _trisSynthese = this.Emprunts.SortDescriptions.ToList();
            
            //Enleve le tris
            this.Emprunts.SortDescriptions.Clear();
            // Filtering is switched off while the synthesis filter handler is removed and switched
            // back on afterwards, so the view filters again with the remaining PreviewFilter
            // handlers.
            this.Emprunts.Filtered = false;
            EmpruntsProperty.PreviewFilter -= new EventHandler<PreviewFilterEventArgs<EmpruntConsultationVisuelView>>(this.EmpruntsProperty_PreviewFilterOngletSyntheseCapital);
            this.Emprunts.Filtered = true;

            EmpruntsProperty.PreviewCurrentItemChange -= new EventHandler<PreviewCurrentItemChangeEventArgs<EmpruntConsultationVisuelView>>(this.EmpruntsProperty_PreviewCurrentItemChangeOngletSyntheseCapital);
            EmpruntsProperty.CurrentItemChange -= new EventHandler<CurrentItemChangeEventArgs<EmpruntConsultationVisuelView>>(this.EmpruntsProperty_CurrentItemChangeOngletSyntheseCapital);

            //decable l'evenement de detail d'une situation
            SituationsProperty.CurrentItemChange -= new EventHandler<CurrentItemChangeEventArgs<SituationConsultationVisuelView>>(this.SituationsProperty_CurrentItemChange);
        }
        #endregion

        #region Liste des emprunts
        /// <summary>
        /// Cablage de l'onglet liste des emprunt
        /// </summary>
        public void CablageOngletListeEmprunts(bool rafraichirListe) {
            // Unlike the synthesis tab, these handlers are attached without suspending refresh,
            // and the totals are recomputed even when rafraichirListe is false.
            EmpruntsProperty.PreviewFilter += new EventHandler<PreviewFilterEventArgs<EmpruntConsultationVisuelView>>(this.EmpruntsProperty_PreviewFilterOngletListe);
            EmpruntsProperty.PreviewCurrentItemChange += new EventHandler<PreviewCurrentItemChangeEventArgs<EmpruntConsultationVisuelView>>(this.EmpruntsProperty_PreviewCurrentItemChangeOngletListeEmprunts);
            EmpruntsProperty.CurrentItemChange += new EventHandler<CurrentItemChangeEventArgs<EmpruntConsultationVisuelView>>(this.EmpruntsProperty_CurrentItemChangeOngletListeEmprunts);
            if (rafraichirListe) {
                this.RafraichissementListes(false, false, true, false);
            }
            this.InitDataTotalEmprunts();
        }

        /// <summary>
        /// Initialisation des tris si changement d'onglet
        /// </summary>
        private void InitialisationTriOngletListeEmprunts() {
            // DeferRefresh batches the sort additions so the view re-sorts once, when the using
            // block ends.
            using(this.Emprunts.DeferRefresh()) {
                foreach(SortDescription sort in _trisListe) {
                    this.Emprunts.SortDescriptions.Add(sort);
                }
            }
        }

        private void EmpruntsProperty_PreviewFilterOngletListe(object sender, PreviewFilterEventArgs<EmpruntConsultationVisuelView> e) {
            // On the loan list tab, every loan passes the filter.
            e.Accept = true;
        }
        #endregion
    }
}
