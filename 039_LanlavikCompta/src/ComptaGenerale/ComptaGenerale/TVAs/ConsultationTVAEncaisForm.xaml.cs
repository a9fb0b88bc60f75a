using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.Controls;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs; 

/// <summary>
/// Logique d'interaction pour ConsultationTVAEncaisForm.xaml
/// </summary>
[UIFormArbreProcessAttribute(
    "06b83344-dd64-4f6b-84a8-69d1f02d846f",
    "ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVAEncaisForm.FormTitle",
    "Tva_TvaSurEncais",
    "691DF214-8532-4957-91A8-524A90D152B9")]
public partial class ConsultationTVAEncaisForm : ContexteFormBase {
    /// <summary>
    /// Initialisation de la propriété du module métier
    /// </summary>
    private void InitializeModule() {
        InternalModule = UIModuleFactory.CreateModule<ConsultationTVAEncaisModule>();
    }

    /// <summary>
    /// Accessor permettant de récupérer le module métier associé à la fonction
    /// </summary>
    public ConsultationTVAEncaisModule Module {
        get => (ConsultationTVAEncaisModule) InternalModule;
    }

    /// <summary>
    /// Constructeur
    /// </summary>
    public ConsultationTVAEncaisForm( ) {
        // The module is created after the components so the named controls exist before anything
        // binds to it.
        InitializeComponent();
        InitializeModule();

        // Messages queued while the form was inactive are processed on each activation; closing
        // unregisters the form from notifications.
        Activated += ConsultationTVAEncaisForm_Activated;
        Closed += ConsultationTVAEncaisForm_Closed;
        // Networked mode uses the "TVA_Url" help key and any other mode falls back to the
        // standalone key "TVA_Url_Indiv".
        if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire) {
            //On réinitialise l'adresse url de l'aide en ligne svp en fonction du code "application"
            xToolBarButtonActionAideEnLigne.Url = AideEnLigneRules.ConstruireAdresseVersionnee("TVA_Url");
        }
        else {
            //On réinitialise l'adresse url de l'aide en ligne svp en fonction du code "application"
            xToolBarButtonActionAideEnLigne.Url = AideEnLigneRules.ConstruireAdresseVersionnee("TVA_Url_Indiv");
        }
        xBtnImprimerDetailNonEncaisse.Click += XBtnImprimerDetailNonEncaisse_Click;
    }

    /// <summary>
    /// Affichage du détail d'un compte encaissable
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <history>
    /// Date de création : 16/10/2017
    /// MOU DI 8086 : OK
    /// </history>
    private void xTiersExtendedDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
        // Both grids share the same detail command; CanExecute guards double-clicks where no
        // account row is selected.
        if (Module.AfficherDetailCptTiersCommand.CanExecute(this)) {
            Module.AfficherDetailCptTiersCommand.Execute(this);
        }
    }

    /// <summary>
    /// Affichage du détail d'un compte non encaissable
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <history>
    /// Date de création : 16/10/2017
    /// MOU DI 8086 : OK
    /// </history>
    private void xCptsNonAffectesExtendedDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
        // The same command as the third-party grid is used, so the account-detail opening stays
        // identical for unassigned accounts.
        if (Module.AfficherDetailCptTiersCommand.CanExecute(this)) {
            Module.AfficherDetailCptTiersCommand.Execute(this);
        }
    }

    /// <summary>
    /// Reception de message
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void ConsultationTVAEncaisForm_Activated(object sender, EventArgs e) {
        //On traite les messages reçus
        Module.TraiterMessagesRecus();
    }

    /// <summary>
    /// Dispose du notificationManager
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void ConsultationTVAEncaisForm_Closed(object sender, EventArgs e) {
        //On supprime l'enregistrement de la fonction a la reception des notifications
        Module.NotificationManager.RetirerNotification();
    }

    private void XBtnImprimerDetailNonEncaisse_Click(object sender, RoutedEventArgs e) {
        // The third-party grid is passed so the print uses its current rows, whatever the other
        // grids show; CanExecute is not checked here.
        Module.ImprimerDetailNonEncaisseCommand.Execute(xTiersExtendedDataGrid);
    }
}
