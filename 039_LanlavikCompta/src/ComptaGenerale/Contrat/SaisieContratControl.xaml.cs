/*
 * Hosts the contract entry screen, a tab control with identification, financing and depreciation
 * tabs, backed by a ContratSaisieVisuelView taken from the DataContext. Subscriptions made at
 * construction make loads of tabs and key fields move focus to the first field of the tab the view
 * reports as selected. Tab switches are vetoed through the view, and the online-help URL follows
 * the active tab. Leaving the payment-terms grid tells the view to rebuild the schedule, and the
 * schedule column widths depend on the VAT right.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Rights;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.Common.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Logique d'interaction pour SaisieContratControl.xaml
    /// </summary>
    public sealed partial class SaisieContratControl : UIControl
    {
        public SaisieContratControl()
        {
            // InitializeComponent must run first, because the subscriptions below reference the
            // named elements it creates.
            InitializeComponent();
            InitialiserEvenements();
        }

        public SaisieContrat.ContratSaisieVisuelView Contrat
        {
            // Null whenever the DataContext is absent or of another type; every handler checks for
            // this before using the view.
            get { return DataContext as SaisieContrat.ContratSaisieVisuelView; }
        }
        /// <summary>
        /// W16402 : Evenement du changement d'url de l'aide en ligne en fonction de l'onglet actif
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContratsTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Indexes 0, 1 and 2 choose the identification, financing and depreciation help
            // bookmarks; any other index leaves the current Url unchanged.
            switch (xContratsTabControl.SelectedIndex)
            {
                case 0: xToolBarButtonActionAideEnLigne.Url = AideEnLigneRules.ObtenirAideSelonLicence(ApplicationHelper.ModeFonctionnement, "Contrat_Url", "Contrat_Url_Indiv", "Contrat_Signet_Identification"); break;
                case 1: xToolBarButtonActionAideEnLigne.Url = AideEnLigneRules.ObtenirAideSelonLicence(ApplicationHelper.ModeFonctionnement, "Contrat_Url", "Contrat_Url_Indiv", "Contrat_Signet_Financement"); break;
                case 2: xToolBarButtonActionAideEnLigne.Url = AideEnLigneRules.ObtenirAideSelonLicence(ApplicationHelper.ModeFonctionnement, "Contrat_Url", "Contrat_Url_Indiv", "Contrat_Signet_AmortFis"); break;
            }
        }
        /// <summary>
        /// Initialise les gestionnaires d'évènements liés au contrôle
        /// </summary>
        public void InitialiserEvenements()
        {
            xContratsTabControl.SelectionChanging += new SelectionChangingEventHandler(xContratsTabControl_SelectionChanging);
            xFinancementTabItem.Loaded += new RoutedEventHandler(xFinancementTabItem_Loaded);
            xIdentificationTabItem.Loaded += new RoutedEventHandler(xIdentificationTabItem_Loaded);
            xAmortissementsTabItem.Loaded += new RoutedEventHandler(xAmortissementsTabItem_Loaded);
            xLibelleTextBox.Loaded += new RoutedEventHandler(xLibelleTextBox_Loaded);
            xPeriodiciteLookup.Loaded += new RoutedEventHandler(xPeriodiciteLookup_Loaded);
            xCompteImmobilisationLookup.Loaded += new RoutedEventHandler(xCompteImmobilisationLookup_Loaded);

            xGrilleModalitesPaiementLoyers.LostFocus += new RoutedEventHandler(xGrilleModalitesPaiementLoyers_LostFocus);

            // W16402 : Evenement du changement d'url de l'aide en ligne en fonction de l'onglet actif
            xContratsTabControl.SelectionChanged += new SelectionChangedEventHandler(this.ContratsTabControl_SelectionChanged);
        }

        /// <summary>
        /// Efface les gestionnaires d'évènements liés au contrôle
        /// </summary>
        public void RetirerEvenements()
        {
            // Removing a freshly created delegate works because delegates compare equal when they
            // wrap the same method on the same instance.
            xContratsTabControl.SelectionChanging -= new SelectionChangingEventHandler(xContratsTabControl_SelectionChanging);
            xFinancementTabItem.Loaded -= new RoutedEventHandler(xFinancementTabItem_Loaded);
            xIdentificationTabItem.Loaded -= new RoutedEventHandler(xIdentificationTabItem_Loaded);
            xAmortissementsTabItem.Loaded -= new RoutedEventHandler(xAmortissementsTabItem_Loaded);
            xLibelleTextBox.Loaded -= new RoutedEventHandler(xLibelleTextBox_Loaded);
            xPeriodiciteLookup.Loaded -= new RoutedEventHandler(xPeriodiciteLookup_Loaded);
            xCompteImmobilisationLookup.Loaded -= new RoutedEventHandler(xCompteImmobilisationLookup_Loaded);
            
            xGrilleModalitesPaiementLoyers.LostFocus -= new RoutedEventHandler(xGrilleModalitesPaiementLoyers_LostFocus);
        }

        private void xGrilleModalitesPaiementLoyers_LostFocus(object sender, RoutedEventArgs e)
        {
            // The element now holding keyboard focus decides whether the user has really left the
            // grid.
            UIElement cntrlCourant = Keyboard.FocusedElement as UIElement;
            if (Contrat != null)
            {
                // LostFocus bubbles up from the grid's inner cells, so moving from one cell to
                // another would also raise it; the schedule is only updated when focus is nowhere
                // or outside the grid.
                if (cntrlCourant == null || this.xGrilleModalitesPaiementLoyers.IsAncestorOf(cntrlCourant) == false)
                    Contrat.MettreAJourEcheancierSuiteSortieGrilleModalites(false);
            }
        }

        void xCompteImmobilisationLookup_Loaded(object sender, RoutedEventArgs e)
        {
            // Each of these Loaded handlers reapplies the same focus rule, so whichever element
            // loads last, focus ends on the field of the selected tab.
            FocaliserPremierChamp();
        }

        void xPeriodiciteLookup_Loaded(object sender, RoutedEventArgs e)
        {
            FocaliserPremierChamp();
        }

        void xLibelleTextBox_Loaded(object sender, RoutedEventArgs e)
        {
            FocaliserPremierChamp();
        }

        void xAmortissementsTabItem_Loaded(object sender, RoutedEventArgs e)
        {
            FocaliserPremierChamp();
        }

        void xIdentificationTabItem_Loaded(object sender, RoutedEventArgs e)
        {
            FocaliserPremierChamp();
        }

        void xFinancementTabItem_Loaded(object sender, RoutedEventArgs e)
        {
            FocaliserPremierChamp();
        }

        private void xContratsTabControl_SelectionChanging(object sender, SelectionChangingEventArgs e)
        {
            // While the view reports a tab change in progress, the switch goes through without
            // being checked.
            if (Contrat != null && !Contrat.IsTabChanging)
            {
                // IndexOf gives -1 if the target tab is not among the items; that value is still
                // passed to the view.
                int indexTemp = this.xContratsTabControl.Items.IndexOf(e.TargetTabItem);

                // The view decides from the direction of the move whether leaving the current tab
                // is allowed; a false result cancels the selection.
                e.Cancel = !Contrat.VerifierPossibleChangerOnglet(Contrat.EstOngletSuivant(indexTemp));
            }
        }

        /// <summary>
        /// Le focus est positionné sur le premier champ de l'onglet sélectionné
        /// </summary>
        public void FocaliserPremierChamp()
        {
            if (Contrat != null)
            {
                switch (Contrat.SelectedTab)
                {
                    case EnumSaisieContratSelectedTab.Identification:
                        // Selecting all the text first lets typing replace the existing label
                        // instead of appending to it.
                        xLibelleTextBox.SelectAll();
                        UIFocusManager.SetFocus(xLibelleTextBox);
                        break;
                    case EnumSaisieContratSelectedTab.Financements:
                        UIFocusManager.SetFocus(xPeriodiciteLookup);
                        break;
                    case EnumSaisieContratSelectedTab.Amortissements:
                        UIFocusManager.SetFocus(xCompteImmobilisationLookup);
                        break;
                    default:
                        // Any other tab value falls back to the label field, like the case with no
                        // view.
                        xLibelleTextBox.SelectAll();
                        UIFocusManager.SetFocus(xLibelleTextBox);
                        break;
                }
            }
            else
            {
                xLibelleTextBox.SelectAll();
                UIFocusManager.SetFocus(xLibelleTextBox);
            }
        }

        internal void RafraichirTailleColonnesGrille(RightType calculerTVA)
        {
            // With Update rights the VAT column is present, so the other columns shrink:
            // 82+65+65+59+83 gives 354 in total, against 99+81+81+99 = 360 without it.
            if (calculerTVA == RightType.Update)
            {
                xDgcEcheancierMontantLoyer.Width = 82;
                xDgcEcheancierMontantAssurance.Width = 65;
                xDgcEcheancierMontantPrestationAnnexe.Width = 65;
                xDgcEcheancierMontantTVA.Width = 59;
                xDgcEcheancierMontantTotal.Width = 83;
            }
            else
            {
                // The VAT column width is not set here, so it keeps whatever value it already had.
                xDgcEcheancierMontantLoyer.Width = 99;
                xDgcEcheancierMontantAssurance.Width = 81;
                xDgcEcheancierMontantPrestationAnnexe.Width = 81;
                xDgcEcheancierMontantTotal.Width = 99;
            }
        }
    }
}
