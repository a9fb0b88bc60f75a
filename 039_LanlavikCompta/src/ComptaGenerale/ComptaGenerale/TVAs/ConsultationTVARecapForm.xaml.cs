using System;
using System.Windows;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Action = Lanlavik.Windows.Input.Action;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Interaction logic for ConsultationTVARecapForm.xaml
    /// </summary>
    [UIFormArbreProcessAttribute("23c05e6d-a92c-46ae-bfae-30000bfb6315", "ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVARecapForm.FormTitle", "Tva_RecapCodeTva", "691DF214-8532-4957-91A8-524A90D152B9")]
    public partial class ConsultationTVARecapForm : ContexteFormBase
    {
         /// <summary>
        /// Indique si l'evenement gerant la case a cocher d'affichage BtoC
        /// pour le recapitulatif TVA a plus d'un gestionnaire.
        /// Avec la manipulation des controles par VSM, on se retrouve avec plus d'un evenement.
        /// </summary>
        private bool _estEvenementBtoCCheckedBranche;

        /// <summary>
        /// Initialiser le module utilisateur.
        /// </summary>
        private void InitializeModule()
        {
            (this as IUIForm).InternalModule = UIModuleFactory.CreateModule<ConsultationTVARecapModule>();
        }

        /// <summary>
        /// Gets module.
        /// </summary>
        public ConsultationTVARecapModule
            Module
        { get { return (this as IUIForm).InternalModule as ConsultationTVARecapModule; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConsultationTVARecapForm"/> class.
        /// </summary>
        public ConsultationTVARecapForm()
        {
            // Required to initialize variables
            InitializeComponent();

            // Initialiser le module utilisateur
            InitializeModule();

            // Each activation processes messages received while the form was inactive; Closed
            // removes the module's notification so nothing is left registered once the form is
            // gone.
            Activated += new EventHandler(ConsultationTVARecapForm_Activated);
            Closed += new EventHandler(ConsultationTVARecapForm_Closed);

            // Gerant mode points the help button at the "TVA_Url" key; every other operating mode
            // uses "TVA_Url_Indiv".
            if (ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Prestataire)
            {
                x_ToolBarButtonActionAideEnLigne_1.Url = AideEnLigneRules.ConstruireAdresseVersionnee("TVA_Url");//Tva_RecapCodeTva  TA3056
            }
            else
            {
                x_ToolBarButtonActionAideEnLigne_1.Url = AideEnLigneRules.ConstruireAdresseVersionnee("TVA_Url_Indiv");//cas sam TA3056
            }

            // The BtoC checkbox handlers are attached in Loaded, not here, so the flag below
            // starts false and lets the first Loaded attach them.
            Loaded += new RoutedEventHandler(ConsultationTVARecapForm_Loaded);
            _estEvenementBtoCCheckedBranche = false;
        }

        /// <summary>
        /// Gestionnaire de l'evenement Chargement, affichage ou non des colonnes de calcul BtoC.
        /// </summary>
        /// <param name="sender">Source d'ou est issu l'evenement.</param>
        /// <param name="e">Donnees liees a l'evenement.</param>
        private void ConsultationTVARecapForm_Loaded(
            object sender,
            RoutedEventArgs e)
        {
            // Loaded can run more than once for the same form. The flag makes sure Checked and
            // Unchecked are subscribed only once, so each click runs one handler.
            if (!_estEvenementBtoCCheckedBranche)
            {
                x_AfficherBtoCCheckBox.Checked += new RoutedEventHandler(X_AfficherBtoCCheckBox_Checked);
                x_AfficherBtoCCheckBox.Unchecked += new RoutedEventHandler(X_AfficherBtoCCheckBox_Unchecked);
                _estEvenementBtoCCheckedBranche = true;
            }

            // Groups are cleared first so that a repeated Loaded does not add the two BtoC groups
            // again. The initial display follows Module.AfficherInfosBtoC, not the checkbox.
            x_CalculsDataGrid.ColumnGroups.Clear();
            if (Module.AfficherInfosBtoC)
            {
                AjouterSurColonnesBtoC();
            }
        }

        private void PrincipaleExtendedDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // In the upper grid only the first row (index 0) opens the calculation detail. A
            // double-click on any other row, or with no selection (-1), does nothing.
            if ((sender as ExtendedDataGrid).SelectedIndex == 0)
            {
                accesDetailJournalTVA();
            }
        }

        private void DetailExtendedDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // In the lower grid a double-click on any row, or with no selection, asks for the
            // detail.
            accesDetailJournalTVA();
        }

        private void accesDetailJournalTVA()
        {
            // The command runs only when CanExecute allows it, so double-clicks and menu entries
            // never bypass the module's own conditions.
            if (Module.LancerDetailCalculCommand.CanExecute(null))
            {
                Module.LancerDetailCalculCommand.Execute(null);
            }

        }

        private void DetailContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            // Cast<Action> requires every menu item to be an Action. The entry is found by its
            // Name, so this string must match the XAML.
            Action contextmenu = (e.Source as ContextMenu).Items.Cast<Action>().FirstOrDefault(item => object.Equals(item.Name, "LancerDetailCalcul"));
            if (contextmenu != null)
            {
                // The detail entry is shown only when the first row is selected (index 0). No
                // selection (-1) or any other row collapses it, the same rule as the double-click.
                if ((((e.Source as ContextMenu).PlacementTarget as ExtendedDataGrid)).SelectedIndex != 0)
                {
                    contextmenu.Visibility = Visibility.Collapsed;
                }
                else
                {
                    contextmenu.Visibility = Visibility.Visible;
                }
            }
        }
        private void PrincipalContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            // This menu always shows the detail entry, whatever row is selected.
            Action contextmenu = (e.Source as ContextMenu).Items.Cast<Action>().FirstOrDefault(item => object.Equals(item.Name, "LancerDetailCalculPrincipal"));
            if (contextmenu != null)
            {
                contextmenu.Visibility = Visibility.Visible;

            }
        }

        /// <summary>
        /// Traiter les messages recues.
        /// </summary>
        /// <param name="sender">La source de l'évènement.</param>
        /// <param name="e">Arguments de l'évènement.</param>
        private void ConsultationTVARecapForm_Activated(object sender, EventArgs e)
        {
            Module.TraiterMessagesRecus();
        }

        private void ConsultationTVARecapForm_Closed(object sender, System.EventArgs e)
        {
            Module.NotificationManager.RetirerNotification();
        }

        /// <summary>
        /// Ajouter les colonnes de calcul BtoC au DataGrid principal.
        /// </summary>
        private void AjouterSurColonnesBtoC()
        {
            // Only the TVA amount and rate columns are grouped, under a normal header and a BtoC
            // header. xColonneMontantHT belongs to no group.
            x_CalculsDataGrid.ColumnGroups.Add(
                new ExtendedDataGridColumnGroup()
                {
                    Name = "xGroupeColonneMontants",
                    ColumnNames = "xColonneMontantTVA, xColonneTauxCalcule",
                    Header = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVARecapForm.SurColonneMontants")
                });
            x_CalculsDataGrid.ColumnGroups.Add(
                new ExtendedDataGridColumnGroup()
                {
                    Name = "xGroupeColonneMontantsBtoC",
                    ColumnNames = "xColonneMontantTVABtoC, xColonneTauxCalculeBtoC",
                    Header = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVARecapForm.SurColonneMontantsBtoC")
                });
        }

        /// <summary>
        /// Gestionnaire de l'evenement quand la case a cocher d'affichage BtoC est decochee.
        /// </summary>
        /// <param name="sender">Source d'ou est issu l'evenement.</param>
        /// <param name="e">Donnees liees a l'evenement.</param>
        private void X_AfficherBtoCCheckBox_Unchecked(
            object sender,
            RoutedEventArgs e)
        {
            // Les informations d'affichage BtoC sur le DataGrid principal doivent etre effacees.
            x_CalculsDataGrid.ColumnGroups.Clear();
        }

        /// <summary>
        /// Gestionnaire de l'evenement quand la case a cocher d'affichage BtoC est cochee.
        /// </summary>
        /// <param name="sender">Source d'ou est issu l'evenement.</param>
        /// <param name="e">Donnees liees a l'evenement.</param>
        private void X_AfficherBtoCCheckBox_Checked(
            object sender,
            RoutedEventArgs e)
        {
            // Reset des infos sur le DataGrid principal.
            x_CalculsDataGrid.ColumnGroups.Clear();
            // Le recapitulatif TVA doit etre affiche avec les informations BtoC.
            AjouterSurColonnesBtoC();
        }
    }
}
