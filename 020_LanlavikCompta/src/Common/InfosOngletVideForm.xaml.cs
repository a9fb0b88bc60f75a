/*
 * Form shown for an empty tab. The main grid is bound to the InfosDiversesMenu singleton. Clicking
 * the "what's new" link opens a versioned help address in the default handler, chosen by operating
 * mode.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Diagnostics;
using System;
using Lanlavik.Compta.Menus;
using Lanlavik.Progiciel.Windows;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common.Transverses;

namespace Lanlavik.Compta.Common
    {
    /// <summary>
    /// Logique d'interaction pour infosongletvideform.xaml
    /// </summary>
    public sealed partial class InfosOngletVideForm : UIForm
    {
        #region Constructeurs

        public InfosOngletVideForm()
        {
            InitializeComponent();
            // Set after InitializeComponent, because the named grid only exists once the XAML is
            // loaded.
            xPrincipaleGrid.DataContext = InfosDiversesMenu.Instance;
        }
        #endregion CONSTRUCTEUR

        #region Evenements

        /// <summary>
        /// Ecouteur de l'événement "RequestNavigate" levé par le lien hypertexte présent sur l'ecran
        /// </summary>
        private void x_HyperLinkNouveautes_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Uri uri;
            // The Prestataire mode uses the "Nouveautes_Url" key; every other mode uses
            // "Nouveautes_Url_Indiv".
            if (ApplicationHelper.ModeFonctionnement == Common.Enumerations.ModeFonctionnementApplication.Prestataire)
                uri = new Uri(AideEnLigneRules.ConstruireAdresseVersionnee("Nouveautes_Url"));
            else
                uri = new Uri(AideEnLigneRules.ConstruireAdresseVersionnee("Nouveautes_Url_Indiv"));

            // The address is handed to the shell through Process.Start, and Handled stops the
            // hyperlink's own navigation from also running.
            Process.Start(new ProcessStartInfo(uri.AbsoluteUri));
            e.Handled = true;
        }
        #endregion EVENEMENTS
    }
}
