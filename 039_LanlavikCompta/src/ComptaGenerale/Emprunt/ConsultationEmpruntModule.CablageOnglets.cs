using System;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt;
using Lanlavik.Compta.ComptaGenerale.Common;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
        public partial class ConsultationEmpruntModule :
        UICustomModule<ConsultationEmpruntConsultationVisuel>,
        IDisposable,
        INotificationModule
    {
        #region Gestion des onglets et leur données

        #region Onglet Liste des emprunts

        /// <summary>
        /// Décable l'onglet liste des emprunts et sauvegarde son tri
        /// </summary>
        public void DecablageOngletListeEmprunts()
        {
            EmpruntsProperty.PreviewFilter -= EmpruntsProperty_PreviewFilterOngletListe;
            // The sort is kept aside so it can be put back when the tab is wired again; clearing
            // it afterwards leaves the shared list unsorted for the next tab.
            _trisListe = Emprunts.SortDescriptions.ToList();
            Emprunts.SortDescriptions.Clear();

            // Gestion de l'évènement de changement de l'élément courant
            EmpruntsProperty.PreviewCurrentItemChange -= EmpruntsProperty_PreviewCurrentItemChangeOngletListeEmprunts;

            // Gestion de l'évènement de changement de l'élément courant
            EmpruntsProperty.CurrentItemChange -= EmpruntsProperty_CurrentItemChangeOngletListeEmprunts;
        }

        #endregion Onglet Liste des emprunts

        #region Onglet des remboursements

        public void CablageOngletRemboursements(bool rafraichirListe)
        {
            // Gestion de l'évènement de changement de l'élément courant
            EmpruntsProperty.PreviewCurrentItemChange += EmpruntsProperty_PreviewCurrentItemChangeOngletRemboursements;

            // Initialisation du regroupement
            InitialisationRegroupementParRadical();

            // Filtering is switched off before the remboursements filter is attached and switched
            // back on after it, so the list is filtered again once with the new predicate rather
            // than keeping the previous result.
            Emprunts.Filtered = false;

            EmpruntsProperty.PreviewFilter += EmpruntsProperty_PreviewFilterOngletRemboursements;
            Emprunts.Filtered = true;

            // Gestion de l'évènement de changement de l'élément courant
            EmpruntsProperty.CurrentItemChange += EmpruntsProperty_CurrentItemChangeOngletRemboursements;

            if (rafraichirListe)
            {
                RafraichissementListes(true, true, true, false);
            }

            // Si la liste est non nulle et contient des éléments et que l'élément courant est null, alors pointer sur le premier élément
            if (Emprunts != null && Emprunts.CurrentItem == null && Emprunts.Any())
            {
                // MoveCurrentToFirst is used here because MoveCurrentTo does not move the current
                // item back to the first one when it is already there, so the detail of the
                // schedules would not be recomputed.
                Emprunts.MoveCurrentToFirst(); // Ne pas utiliser MoveCurrentTo() car cela ne remet pas l'élément courant sur le premier élément s'il est déja sur le premier
            }

            DetermineDetailEcheancesCourant();
            InitDataTotalEmprunts();
        }

        /// <summary>
        /// Initialise les tris utilisateur de l'onglet des remboursements
        /// </summary>
        private void InitialisationTriOngletRemboursements()
        {
            // The saved sorts are added in one deferred refresh so the list is sorted once, in the
            // order they were saved.
            using (Emprunts.DeferRefresh())
            {
                foreach (SortDescription sortDescript in _trisRemboursement)
                {
                    Emprunts.SortDescriptions.Add(sortDescript);
                }
            }
        }

        /// <summary>
        /// Décable l'onglet des remboursements
        /// </summary>
        public void DecablageOngletRemboursements()
        {
            // Gestion de l'évènement de changement de l'élément courant
            EmpruntsProperty.PreviewCurrentItemChange -= EmpruntsProperty_PreviewCurrentItemChangeOngletRemboursements;

            // Gestion de l'évènement de changement de l'élément courant
            EmpruntsProperty.CurrentItemChange -= EmpruntsProperty_CurrentItemChangeOngletRemboursements;

            // Filtering is switched off and on around removing the remboursements filter so the
            // list shows again the rows that filter had hidden.
            Emprunts.Filtered = false;

            EmpruntsProperty.PreviewFilter -= EmpruntsProperty_PreviewFilterOngletRemboursements;
            Emprunts.Filtered = true;

            // Libération du regroupement
            using (Emprunts.DeferRefresh())
            {
                // The sort, clearing and release of groups run in one deferred refresh so the view
                // is rebuilt once instead of after each change.
                _trisRemboursement = Emprunts.SortDescriptions.ToList();
                Emprunts.SortDescriptions.Clear();
                LibereGroupDescriptionsEmprunts();
            }
        }

        #endregion Onglet des remboursements

        #region Onglet de la clôture

        /// <summary>
        /// Câble l'onglet de la clôture 
        /// </summary>
        public void CablageOngletCloture()
        {
            // A true value means the closing information must be reloaded before the charges can
            // be shown.
            bool srvMajNonEffectue = EstNecessaireChargerInfosCloture();

            bool estChargeAvecSucces = false;
            if (srvMajNonEffectue)
            {
                estChargeAvecSucces = ChargementConsultationEmprunt(false, true);
            }

            // The charges are wired and refreshed when no reload was needed, or when the reload
            // succeeded; after a failed reload the totals, grouping and the charge preview handler
            // are skipped.
            if (!srvMajNonEffectue || (srvMajNonEffectue && estChargeAvecSucces))
            {
                // Gestion de l'évènement de changement de l'élément courant
                ChargesProperty.PreviewCurrentItemChange += ChargesProperty_PreviewCurrentItemChangeOngletCloture;

                RafraichissementListes(false, false, true, true);
                InitDataTotalOngletCloture();

                InitialisationRegroupementParCompteCharges();
            }

            // This handler is added on every wiring of the closing tab, outside the success test,
            // and the unwiring shown does not remove it.
            Charges.SelectionChanged += Charges_SelectionChanged;
        }

        /// <summary>
        /// Initialise les tris utilisateur de l'onglet de la clôture
        /// </summary>
        private void InitialisationTriOngletCloture()
        {
            // The charges list may not exist yet when the closing tab has never loaded, so nothing
            // is restored in that case.
            if (Charges != null)
            {
                using (Charges.DeferRefresh())
                {
                    foreach (SortDescription sortDescript in _trisCloture)
                    {
                        Charges.SortDescriptions.Add(sortDescript);
                    }
                }
            }
        }

        /// <summary>
        /// Décable l'onglet de la clôture
        /// </summary>
        public void DecablageOngletCloture()
        {
            // Without a charges list there is nothing to save or release, and the preview handler
            // is left as it is.
            if (Charges != null)
            {
                // Libération du regroupement
                using (Charges.DeferRefresh())
                {
                    // The closing tab sort is saved before clearing so it can be restored by the
                    // closing tab sort setup.
                    _trisCloture = Charges.SortDescriptions.ToList();
                    Charges.SortDescriptions.Clear();
                    LibereGroupDescriptionsCharges();
                }

                // Gestion de l'évènement de changement de l'élément courant
                ChargesProperty.PreviewCurrentItemChange -= ChargesProperty_PreviewCurrentItemChangeOngletCloture;
            }
        }

        private void EmpruntsProperty_CurrentItemChangeOngletSyntheseCapital(object sender, CurrentItemChangeEventArgs<EmpruntConsultationVisuelView> e)
        {
            if (e.NewCurrentItem != null)
            {
                // The selection and the document viewer follow only a non-null new loan, so
                // clearing the list keeps the last display.
                ChangementSelectionCourante(e.NewCurrentItem.Id);
                MetAJourVisuGEDEmprunt(e.NewCurrentItem);               
            }
        }

        private void EmpruntsProperty_CurrentItemChangeOngletListeEmprunts(object sender, CurrentItemChangeEventArgs<EmpruntConsultationVisuelView> e)
        {
            if (e.NewCurrentItem != null)
            {
                ChangementSelectionCourante(e.NewCurrentItem.Id);
                MetAJourVisuGEDEmprunt(e.NewCurrentItem);
            }
        }

        void MetAJourVisuGEDEmprunt(EmpruntConsultationVisuelView emprunt)
        {
            GEDHelper.MetAJourVisuGEDConsultation<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(emprunt, _serviceGEDInteropVisu);
        }

        /// <summary>
        /// Contrôle le changement d'un emprunt selectionné dans la synthèse du capital
        /// </summary>
        void EmpruntsProperty_PreviewCurrentItemChangeOngletSyntheseCapital(object sender, PreviewCurrentItemChangeEventArgs<EmpruntConsultationVisuelView> e)
        {
            // Controle l'état des modifications
            if (!PeutChangerSelectionCourante())
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Contrôle le changement d'un emprunt selectionné dans la partie remboursement
        /// </summary>
        void EmpruntsProperty_PreviewCurrentItemChangeOngletRemboursements(object sender, PreviewCurrentItemChangeEventArgs<EmpruntConsultationVisuelView> e)
        {
            // The check only runs while the remboursements tab is the current one; on any other
            // tab the change is let through.
            if (OngletCourant_EnumIndex == EnumConsultationEmpruntsOngletCourant.OngletRemboursements)
            {
                // Controle l'état des modifications
                if (!PeutChangerSelectionCourante())
                {
                    e.Handled = true;
                    return;
                }

                // An adjustment in progress on the current loan must be confirmed or kept before
                // the selection moves; answering no blocks the move.
                if (Emprunts.CurrentItem != null && Emprunts.CurrentItem.IsEditing)
                {
                    if (ControleEtatModificationOngletRemboursement() == EnumConsultationEmpruntsTypeValidationRemboursement.Blocage)
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        // Cancelling the edit brings back the stored amounts, so the grand totals
                        // are rebuilt and the radical flag is flipped to make its planned capital
                        // amount be recomputed.
                        Emprunts.CurrentItem.CancelEdit();
                        InitDataTotalEmprunts();

                        var radicalEmprunt = Radicaux.FirstOrDefault(radical => string.Equals(radical.Code, Emprunts.CurrentItem.RadicalCompte));
                        if (radicalEmprunt != null)
                        {
                            // The value is inverted rather than set, so any change notifies the
                            // bound view whatever the previous state was.
                            radicalEmprunt.IndicateurMAJMontantCapitalPrevu = !radicalEmprunt.IndicateurMAJMontantCapitalPrevu;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Contrôle le changement d'un emprunt selectionné dans la liste des emprunts
        /// </summary>
        void EmpruntsProperty_PreviewCurrentItemChangeOngletListeEmprunts(object sender, PreviewCurrentItemChangeEventArgs<EmpruntConsultationVisuelView> e)
        {
            // Controle l'état des modifications
            if (!PeutChangerSelectionCourante())
            {
                e.Handled = true;
                return;
            }

            // The move is cancelled when the default save action reports that it did not run.
            e.Handled = !Manager.SaveExecutedDefault(this);
        }

        /// <summary>
        /// Contrôle le changement d'une charge sélectionnée dans l'onglet de clôture
        /// </summary>
        void ChargesProperty_PreviewCurrentItemChangeOngletCloture(object sender, PreviewCurrentItemChangeEventArgs<InfoChargeClotureEmpruntView> e)
        {
            // The charge selection only changes if the default save succeeds; otherwise the
            // current charge is kept.
            e.Handled = !Manager.SaveExecutedDefault(this);
        }

        /// <summary>
        /// Initialise le DataTotal global de la liste des emprunts
        /// </summary>
        void InitDataTotalEmprunts()
        {
            // The sum columns and total tree are declared only once; on later calls only the
            // totals of the selected items are removed and then rebuilt.
            if (!Emprunts.DataTotal.IsInitialized)
            {
                // Gestion des colonnes de totalisation
                Emprunts.DataTotal.AddSum("CapitalDuDebutPeriode");
                Emprunts.DataTotal.AddSum("MontantInteretsPrevu");
                Emprunts.DataTotal.AddSum("MontantAssurancesPrevu");
                Emprunts.DataTotal.AddSum("MontantAutresFraisPrevu");
                Emprunts.DataTotal.AddSum("MontantCapitalPrevu");
                Emprunts.DataTotal.AddSum("MontantTotalPrevu");
                Emprunts.DataTotal.AddSum("MontantVersementConstant");
                Emprunts.DataTotal.AddSum("EcheancesReporteesCapital");
                Emprunts.DataTotal.AddSum("MontantCapitalMoinsUnAn");
                Emprunts.DataTotal.AddSum("MontantCapitalEntreUnAnEtCinqAns");
                Emprunts.DataTotal.AddSum("MontantCapitalPlusDeCinqAns");
                Emprunts.DataTotal.AddSum("MontantAssurancesCourantPourDerniereEcheance");
                Emprunts.DataTotal.AddSum("MontantAutresFraisCourantPourDerniereEcheance");
                Emprunts.DataTotal.AddSum("MontantEmprunte");
                Emprunts.DataTotal.AddSum("FraisDossier");
                Emprunts.DataTotal.AddSum("CapitalRestantDuTheorique");
                Emprunts.DataTotal.AddSum("CapitalRestantDuSaisi");
                Emprunts.DataTotal.AddSum("MontantVersementForce");
                Emprunts.DataTotal.AddSum("SoldeCompteAttente");
                Emprunts.DataTotal.AddSum("CapitalRealise");
                Emprunts.DataTotal.AddSum("EcartCapital");

                // Groupe de la totalisation
                Emprunts.DataTotal.InitTree("RadicalCompte");
            }
            else
            {
                Emprunts.RemoveDataTotalSelectedItems();
            }

            // The totals are recomputed on every call so they follow the current filter and
            // adjustments.
            Emprunts.InitTotals();

            Emprunts.InitDataTotalSelectedItems();
        }
        /// <summary>
        /// Initialise le DataTotal global de la liste des charges
        /// </summary>
        void InitDataTotalOngletCloture()
        {
            // Unlike the loans list, the charge totals are only computed on the first call; later
            // calls leave them as they are.
            if (!Charges.DataTotal.IsInitialized)
            {
                // Groupe de la totalisation
                Charges.DataTotal.InitTree("CompteChge");

                // Gestion des colonnes de totalisation
                Charges.DataTotal.AddSum("ChargeMontantDerniereEcheance");
                Charges.DataTotal.AddSum("ChargeMontantProchaineEcheance");
                Charges.DataTotal.AddSum("MontantChgeAP");
                Charges.DataTotal.AddSum("MontantChgeCA");
                Charges.DataTotal.AddSum("MontantChgeComptable");
                Charges.DataTotal.AddSum("MontantChgeDebut");
                Charges.DataTotal.AddSum("MontantChgeNette");
                Charges.DataTotal.AddSum("MontantChgePayee");
                Charges.DataTotal.AddSum("MontantChgeReportee");
                Charges.DataTotal.AddSum("MontantEcart");

                Charges.InitTotals();
            }
        }

        /// <summary>
        /// Détermine ce qui doit être affiché dans le détail des échéances de l'emprunt courant
        /// </summary>
        void DetermineDetailEcheancesCourant()
        {
            // Gestion de l'affichage du détail des échéances
            if (Emprunts == null || Emprunts.CurrentItem == null)
            {
                // With no list or no current loan the detail is cleared so no schedule of a
                // previous loan stays on screen.
                DetailEcheancesCourant = null;
            }
            else
            {
                DetailEcheancesCourant = Emprunts.CurrentItem.Echeances;
            }
        }


        #region Ajustement

        /// <summary>
        /// Met à jour le détail des échéances et la sélection courante lors du changement d'emprunt
        /// </summary>
        private void EmpruntsProperty_CurrentItemChangeOngletRemboursements(object sender, CurrentItemChangeEventArgs<EmpruntConsultationVisuelView> e)
        {
            if (e.NewCurrentItem != null)
            {
                // The schedule detail is refreshed before the selection change so it matches the
                // new current loan.
                DetermineDetailEcheancesCourant();
                ChangementSelectionCourante(e.NewCurrentItem.Id);
                MetAJourVisuGEDEmprunt(e.NewCurrentItem);
            }
        }

        /// <summary>
        /// Change l'état des flags de simulation à faux
        /// </summary>
        private void ReinitialiseFlagsSimulation(bool reinitialiseSituations, bool reinitialiseRadicaux)
        {
            // Gestion Simulation des situations
            if (reinitialiseSituations && Situations != null)
            {
                foreach (var situation in Situations)
                {
                    // The entity flag alone does not notify the view, so the property change is
                    // raised by hand for each row.
                    situation.Entity.Simulation = false;
                    // Force Avalon à recalculer la couleur de fond
                    SituationConsultationVisuelView.SimulationProperty.RaiseProperty(situation);
                }
            }

            // Gestion Simulation des radicaux
            if (reinitialiseRadicaux && Radicaux != null)
            {
                foreach (var radical in Radicaux)
                {
                    radical.Entity.Simulation = false;
                    // Force Avalon à recalculer la couleur de fond
                    RadicalConsultationVisuelView.SimulationProperty.RaiseProperty(radical);
                }
            }
        }

        #endregion

        #region SetBackGround

        /// <summary>
        /// Met à jour les flags de simulation pour les situations
        /// </summary>
        private static void MetAJourFlagsSimulationPourSituations(ListView<EmpruntConsultationVisuelView> listeEmprunts, ListView<SituationConsultationVisuelView> listeSituations, FiltresConsultationEmprunt filtresGlobaux)
        {
            // A situation is marked simulated as soon as one simulated loan belongs to it; the
            // inner loop stops at the first match.
            foreach (var situations in listeSituations)
            {
                bool trouve = false;
                foreach (var emprunt in listeEmprunts)
                {
                    if (emprunt.Simulation)
                    {
                        trouve = SituationRulesVisuel.EmpruntDansSituation(emprunt.Entity, filtresGlobaux, situations.Id);

                        if (trouve)
                        {
                            situations.Entity.Simulation = true;

                            // Force Avalon à recalculer la couleur de fond
                            SituationConsultationVisuelView.SimulationProperty.RaiseProperty(situations);
                            break;
                        }
                    }
                }

                // Si aucun emprunt simulé n'est dans la situation, alors la situation n'est pas simulée
                if (!trouve)
                {
                    situations.Entity.Simulation = false;

                    // Force Avalon à recalculer la couleur de fond
                    SituationConsultationVisuelView.SimulationProperty.RaiseProperty(situations);
                }
            }
        }
        #endregion

        #endregion Onglet de la clôture

        #endregion Gestion des onglets et leur données

        #region Gestion libellés titres

        /// <summary>
        ///  Met à jour le titre de la grille des emprunts
        /// </summary>
        public void MetAJour_GrilleEmpruntsTitre()
        {
            // This assumes a current situation exists; with none selected the title cannot be
            // built.
            GrilleEmprunts_Titre = GetResource("EmpruntDeLaSituation") + Situations.CurrentItem.Libelle;
        }

        #endregion Gestion libellés titres
        public void AfterClose()
        {          
            LibererVisualiseurGED();
        }

        #region Resources
        public static string GetResource(string nomRessourceCourt)
        {
            // Short names are prefixed with the form key, so "Avertissement" is read as
            // "ComptaGenerale.Emprunt.ConsultationEmpruntForm.Avertissement".
            return ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.ConsultationEmpruntForm" + "." + nomRessourceCourt);
        }

        public static int GetCommonResource(string nomResourceTheme)
        {
            // The theme resource is read as text and parsed as an integer with the current
            // culture; a resource that is not a whole number makes the parse throw.
            return int.Parse(Application.Current.FindResource(nomResourceTheme).ToString(), System.Globalization.CultureInfo.CurrentCulture);
        }
        #endregion

        public bool ConfirmationAnnluationAjustementOngletRemboursement()
        {
            // A confirmation is only asked while the current loan is being adjusted; otherwise
            // cancelling is always allowed.
            if (Emprunts.CurrentItem.IsEditing)
            {
                return (MessageBox.Show(GetResource("DemandeAnnulationAjustement"), GetResource("Avertissement"),
                                            MessageBoxButton.YesNo) == MessageBoxResult.Yes);
            }
            else
            {
                return true;
            }
        }

        public EmpruntConsultationVisuelView RecupereEmpruntParSonId(Guid Id)
        {
            // Returns null when no loan in the list has this identifier.
            return Emprunts.FirstOrDefault(emp => GuidHelper.IsEqual(emp.Id, Id));
        }

        /// <summary>
        /// Permet de savoir si l'etat de modification du dtDebutDtFin est en cours ou non
        /// </summary>        
        public Nullable<Boolean> EtatModificationEnCoursDtDebDtFin { get; set; }
    }
}
