/*
 * Code-behind of the WPF general-ledger consultation window. The constructor builds the XAML tree,
 * creates the consultation module through the factory and lets the module fill in the form. It
 * then wires the module's delegates and events to focus, print and document-viewing actions on the
 * form's named controls. The protected overrides give the base form the module, the navigators and
 * the movements grid. When the window closes, the user is asked whether to save the pending
 * reconciliation, and the answer can cancel the close.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using System.ComponentModel;
using System.Windows.Controls.Primitives;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Remoting;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Themes;
using Microsoft.Windows.Controls;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
   /// <summary>
   /// Logique d'interaction pour ConsultationGLForm.xaml
   /// </summary>
   public partial class ConsultationGLForm : ConsultationGLFormBase
   {
      #region Constructeurs

      /// <summary>
      /// InitializeModule
      /// </summary>	
      private void InitializeModule()
      {
         // The module lives in the base class's InternalModule. RenseignerForm hands this form to
         // the module, so it must run after the module exists.
         InternalModule = UIModuleFactory.CreateModule<ConsultationGLModule>();
         Module.RenseignerForm(this);
      }
     
      /// <summary>
      /// Module
      /// </summary>
      public ConsultationGLModule Module
      {
         get
         {
            // A direct cast: if InternalModule holds another module type, reading Module throws an
            // InvalidCastException instead of returning null.
            return (ConsultationGLModule)(InternalModule);
         }

         set
         {
            InternalModule = value;
         }
      }
      /// <summary>
      /// Constructeur
      /// </summary>
      public ConsultationGLForm()
      {

      // This must run first, because every later step reads controls named in the XAML
      // (xMvtGrilleUC, xFiltresUserControl, toolbar buttons).
      InitializeComponent();
         if (ApplicationBase.IsRemoting)
         {
            // In remoting mode the skin theme is loaded only when it differs from the current one,
            // so an already active theme is not reloaded.
            if (ThemeHelper.Theme != ThemeHelper.StringToTheme(Progiciel.Windows.Parameters.Default.UI.Skin))
            {
               ThemeHelper.Load(ThemeHelper.StringToTheme(Progiciel.Windows.Parameters.Default.UI.Skin));
            }
            RemotingUIRules.ModifierContexteSynchronisation();
            // Only sizes left unset (NaN) get defaults. For example, a window with no Height or
            // Width opens at 960 by 500, while an explicit Width of 1200 is kept.
            if (double.IsNaN(Height))
            {
               Height = 500;
            }

            if (double.IsNaN(Width))
            {
               Width = 960;
            }

            if (ResizeMode != ResizeMode.CanResize)
            {
               ResizeMode = ResizeMode.CanResize;
            }
         }

         // The module is created before BaseInitialize and before the wiring below, because that
         // wiring dereferences Module.
         InitializeModule();
         BaseInitialize();


         // These are plain delegate assignments, so they replace any earlier callback. The events
         // below use += and add to existing handlers.
         Module.DemanderVisuelMettreFocusSurCelluleIndicateurLettrage = MettreFocusCelluleIndicateurLettrage;

         Module.DonnerFocusSurBtAppliquerFiltre += Module_DonnerFocusSurBtAppliquerFiltre;
         Module.DonnerFocusSurLookupComboCompte += Module_DonnerFocusSurLookupComboCompte;

         Module.ImprimerEvent += Module_ImprimerEvent;
         xImageDocAssocie.MouseLeftButtonDown += xImageDocAssocie_MouseLeftButtonDown;
         Module.DemanderVisuelMettreFocusSurGrilleMouvements = this.MettreFocusSurGrilleMouvements;
         Closing += ConsultationGLForm_Closing;

         // One help address is computed and shared by the three toolbar help buttons: ledger,
         // reconciliation and matching.
         string urlImgResAideEnLigne = ObtenirAideSelonLicence();
         x_ToolBarButtonActionAideEnLigne_GdLivre.Url = urlImgResAideEnLigne;
         x_ToolBarButtonActionAideEnLigne_Pointage.Url = urlImgResAideEnLigne;
         x_ToolBarButtonActionAideEnLigne_Lettrage.Url = urlImgResAideEnLigne;

         // The chat button is shifted by 110 when the form opens. The Closing handler puts it back
         // at 0.
         ConsultationBtChatUIRules.DeplacerBoutonChatParReflexion(110);
      }


      private void Module_DonnerFocusSurLookupComboCompte(object sender, EventArgs e)
      {
         xNavigationCpt.xNavigationGenerique.xNavigationLookup.Focus();
      }

      private void xImageDocAssocie_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
      {
         // Only a double click opens the associated document, and only when the command allows it.
         // Single clicks do nothing.
         if ((e.ClickCount == 2) && (Module.VisualiserDocumentCptExoCommand.CanExecute(this)))
         {
            Module.VisualiserDocumentCptExoCommand.Execute(this);
         }
      }

      private void Module_ImprimerEvent(object sender, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.ImprimerGridEventArgs e)
      {
         // The module raises this event to find out what to print, and the form answers by putting
         // its movements grid in the event args.
         e.DataGrid = xMvtGrilleUC.xGrilleMouvements;
      }

      private void ConsultationGLForm_Closing(object sender, CancelEventArgs e)
      {
         // Yes saves the reconciliation before closing. No closes without saving. Cancel keeps the
         // window open. The out flag from EnregistrerPointage is not used here.
         var resultat = Module.ProposerEnregistrementPointage();
         if (resultat == MessageBoxResult.Yes)
         {
            var ecriturePointageMAJ = false;
            Module.EnregistrerPointage(out ecriturePointageMAJ);
         }
         else if (resultat == MessageBoxResult.Cancel)
         {
            e.Cancel = true;
         }
         // The chat button is restored only when the close goes ahead and at most one open form is
         // counted as having moved it. This avoids resetting it while another consultation still
         // needs the offset.
         if(!e.Cancel && ConsultationBtChatUIRules.ObtenirNbDeplacementBtChatFormOuverte() <= 1)
         {
            ConsultationBtChatUIRules.DeplacerBoutonChatParReflexion(0);
         }
      }

      private void Module_DonnerFocusSurBtAppliquerFiltre(object sender, EventArgs e)
      {
         // Focus goes to the Apply button of whichever filter tab is selected. If neither tab is
         // selected, focus does not move.
         if (xFiltresUserControl.xTIGeneral.IsSelected)
         {
            xFiltresUserControl.xBtnAppliquer.Focus();
         }
         else if (xFiltresUserControl.xTIAvance.IsSelected)
         {
            xFiltresUserControl.xBtnAppliquer2.Focus();
         }
      }

        #endregion Constructeurs

        #region Propriétés
      /// <summary>
      ///  ConsultationModule
      /// </summary>
      protected override ConsultationGLModuleBase ConsultationModule
      {
         get { return Module; }
      }

      /// <summary>
      /// NavigateurGrille
      /// </summary>
      protected override Navigator NavigateurGrille
      {
         get { return xNavigatorGrid; }
      }

      /// <summary>
      /// NavigateurCompte
      /// </summary>
      protected override ParametresGeneraux.Comptes.UIControls.CptNavigControl NavigateurCompte
      {
         get { return xNavigationCpt; }
      }

      /// <summary>
      /// GrilleMouvement
      /// </summary>
      protected override ExtendedDataGrid GrilleMouvement
      {
         get { return xMvtGrilleUC.xGrilleMouvements; }
      }

      /// <summary>
      /// ConsultationGrilleModule
      /// </summary>
      protected override ConsultationMvtGrilleControl GrilleMouvementControl
      {
         get { return xMvtGrilleUC; }
      }
      #endregion Propriétés

      #region Méthodes
      /// <summary>
      /// MettreFocusCelluleIndicateurLettrage
      /// </summary>
      public void MettreFocusCelluleIndicateurLettrage()
      {
         // If the list has rows but none is current, the last row is selected. For example, with
         // three movements and no selection, the third becomes current before focusing.
         if ((Module.CurrentItem.ListeMvt.CurrentItem == null) && (!Module.CurrentItem.ListeMvt.IsEmpty))
         {
            Module.CurrentItem.ListeMvt.MoveCurrentToLast();
         }
         if (Module.CurrentItem.ListeMvt.CurrentItem != null)
         {
            // The column is looked up by name. If it is missing, the current row stays selected
            // but no cell receives focus.
            DataGridColumn colonne = xMvtGrilleUC.xGrilleMouvements.GetColumnByName("xColonneIndicateurLettrage");
            if (colonne != null)
            {
               UIFocusManager.SetFocusOnCell(xMvtGrilleUC.xGrilleMouvements, Module.CurrentItem.ListeMvt.CurrentItem, colonne);
            }
         }
      }

      /// <summary>
      /// ShowGLInterop
      /// </summary>
      /// <param name="compte">Numéro de compte</param>
      /// <param name="exoCode">Exercice recherché</param>
      /// <param name="classeEcriId">Classe d'écriture</param>
      /// <param name="mouvementId">Identifiant du mouvement</param>
      public override void ShowGLInterop(string compte, int exoCode, ClasseEcriture? classeEcriId, Guid? mouvementId)
      {
         // The call is passed unchanged to the base implementation.
         base.ShowGLInterop(compte, exoCode, classeEcriId, mouvementId);
      }

      /// <summary>
      /// Méthode utilisée pour donner le focus sur la grille des mouvements
      /// </summary>
      public void MettreFocusSurGrilleMouvements()
      {
         UIFocusManager.SetFocus(xMvtGrilleUC.xGrilleMouvements);
      }

      private static string ObtenirAideSelonLicence()
      {
         string urlAideEnLigne = "";
         // In Prestataire mode the versioned address is built from the key "Consultation_Url".
         // Every other mode uses "Consultation_Url_Indiv".
         if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire)
         {
            urlAideEnLigne = AideEnLigneRules.ConstruireAdresseVersionnee("Consultation_Url");
         }
         else
         {
            urlAideEnLigne = AideEnLigneRules.ConstruireAdresseVersionnee("Consultation_Url_Indiv");
         }
         return urlAideEnLigne;
      }

      #endregion Méthodes

	}
}
