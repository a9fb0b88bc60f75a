/*
 * Runs a grid-based entry screen for tiers records, backed by SaisieTiersCOTableauModule. The
 * constructor creates the module, connects the view to it, and wires the handlers. A double-click
 * on the grid opens the tiers settings, and the print button runs the module's print command on
 * the grid. The postal code and city lookups, for both the main address and the distribution
 * office address, are filled from the current row's address. The payment mode lookup receives the
 * module's dossier and exercice ids.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements.Listes;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCO;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Progiciel.Windows.Controls.PostalAddress;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
   /// <summary>
   /// Interaction logic for SaisieTiersCOTableauForm.xaml
   /// </summary>
   public partial class SaisieTiersCOTableauForm : UIForm
   {
      public SaisieTiersCOTableauForm()
      {
         InitializeComponent();
         // InitializeModule must run before BrancherVueModule and before any handler reads Module,
         // because Module only casts InternalModule.
         InitializeModule();
         Module.BrancherVueModule(this);// Brancher la vue :NE PAS SUPPRIMER
         this.xDataGridTiersTableau.MouseDoubleClick += new MouseButtonEventHandler(XDataGridTiersTableau_MouseDoubleClick);
         this.xBtnImprimer.Click += XBtnImprimer_Click;
         // Each handler is keyed on its lookup column and fills e.Params when that lookup raises
         // Initialize, reading whichever row is current at that moment.
         LookupPostalCodeModule.LookupEvents[x12ColCodePostalLookup].Initialize += new EventHandler<InitializeLookupModuleEventArgs<Progiciel.Data.PostalAddress.LocationFilter>>(x12ColCodePostalLookup_Initialize);
         LookupCityModule.LookupEvents[x13ColCommuneLookup].Initialize += new EventHandler<InitializeLookupModuleEventArgs<Progiciel.Data.PostalAddress.LocationFilter>>(x13ColCommuneLookup_Initialize);
         LookupPostalCodeModule.LookupEvents[x17ColCodePostalBureauDistribLookup].Initialize += new EventHandler<InitializeLookupModuleEventArgs<Progiciel.Data.PostalAddress.LocationFilter>>(x17ColCodePostalBureauDistribLookup_Initialize);
         LookupCityModule.LookupEvents[x18ColCommuneBureauDistribLookup].Initialize += new EventHandler<InitializeLookupModuleEventArgs<Progiciel.Data.PostalAddress.LocationFilter>>(x18ColCommuneBureauDistribLookup_Initialize);
         ModeReglementLookupModule.LookupEvents[x29ColModeReglementlookup].Initialize += new EventHandler<InitializeLookupModuleEventArgs<ModeReglementLookupParams>>(X29ColModeReglementlookup_Initialize);
      }

      private void x17ColCodePostalBureauDistribLookup_Initialize(object sender, InitializeLookupModuleEventArgs<Lanlavik.Progiciel.Data.PostalAddress.LocationFilter> e)
      {
         // With no current row, the parameters are left as the lookup supplied them.
         if (Module.CurrentItems.CurrentItem != null)
            LocationHelper.LookupPostalCodeInitialize(Module.CurrentItems.CurrentItem.Adresse.Pays, Module.CurrentItems.CurrentItem.Adresse.CodePostalBureauDistrib, e.Params);
      }

      private void x18ColCommuneBureauDistribLookup_Initialize(object sender, InitializeLookupModuleEventArgs<Lanlavik.Progiciel.Data.PostalAddress.LocationFilter> e)
      {
         // This mirrors the main commune lookup but uses the distribution office fields: it passes
         // the country, the office commune and the office postal code, together with the module,
         // to LookupCityInitialize.
         if (Module.CurrentItems.CurrentItem != null)
            LocationHelper.LookupCityInitialize(Module, Module.CurrentItems.CurrentItem.Adresse.Pays, Module.CurrentItems.CurrentItem.Adresse.CommuneBureauDistrib, Module.CurrentItems.CurrentItem.Adresse.CodePostalBureauDistrib, e.Params);
      }

      void X29ColModeReglementlookup_Initialize(object sender, InitializeLookupModuleEventArgs<ModeReglementLookupParams> e)
      {
         // No current-row check is needed here, because the dossier and exercice ids come from the
         // module rather than from the row.
         e.Params.DossierId = Module.DossierId;
         e.Params.ExerciceId = Module.ExerciceId;
      }

      private void x12ColCodePostalLookup_Initialize(object sender, InitializeLookupModuleEventArgs<Lanlavik.Progiciel.Data.PostalAddress.LocationFilter> e)
      {
         if (Module.CurrentItems.CurrentItem != null)
            LocationHelper.LookupPostalCodeInitialize(Module.CurrentItems.CurrentItem.Adresse.Pays, Module.CurrentItems.CurrentItem.Adresse.CodePostal, e.Params);
      }

      private void x13ColCommuneLookup_Initialize(object sender, InitializeLookupModuleEventArgs<Lanlavik.Progiciel.Data.PostalAddress.LocationFilter> e)
      {
         if (Module.CurrentItems.CurrentItem != null)
            LocationHelper.LookupCityInitialize(Module, Module.CurrentItems.CurrentItem.Adresse.Pays, Module.CurrentItems.CurrentItem.Adresse.Commune, Module.CurrentItems.CurrentItem.Adresse.CodePostal, e.Params);
      }

      private void XDataGridTiersTableau_MouseDoubleClick(object sender, MouseButtonEventArgs e)
      {
         // A double-click anywhere on the grid, including its header or empty area, reaches the
         // module, which receives the grid as sender.
         Module.OuvrirParametrageTiers(sender);
      }


      private void XBtnImprimer_Click(object sender, RoutedEventArgs e)
      {
         // Execute is called directly, without checking CanExecute first.
         Module.ImprimerCommand.Execute(xDataGridTiersTableau);
      }

      #region Initialisation du module

      /// <summary>
      /// Initialisation du module
      /// </summary>
      private void InitializeModule()
      {
         InternalModule = UIModuleFactory.CreateModule<SaisieTiersCOTableauModule>();
      }

      /// <summary>
      /// Hides the base Module with a typed view; it returns null until InitializeModule has run.
      /// </summary>
      new public SaisieTiersCOTableauModule Module
      {
         get { return (SaisieTiersCOTableauModule)InternalModule; }
      }

      #endregion

      private void XDataGridTiersTableau_BeginPreviewKeyDown(object sender, BeginPreviewKeyDownEventArgs e)
      {
         // Modifiers must equal Shift exactly, so Ctrl+Shift+F7 is ignored.
         if (e.Key == Key.F7
             && e.KeyboardDevice.Modifiers == ModifierKeys.Shift)
         {
            // The sender is cast to ExtendedDataGrid, so this handler must only be attached to a
            // grid of that type.
            ExtendedDataGridHelper.RecopierCelluleAuDessusEtDeplacerCelluleEnDessous((ExtendedDataGrid)sender);
         }
      }


   }
}
