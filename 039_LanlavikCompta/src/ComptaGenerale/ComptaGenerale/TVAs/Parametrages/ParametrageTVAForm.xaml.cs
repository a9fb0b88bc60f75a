/*
 * Sets up the VAT settings form: the constructor loads the XAML, creates its module through the
 * factory and picks the online help address by operating mode. The grid's key handler turns
 * Ctrl+F7 in the label column into a simulated Tab followed by a call on the module.
 */
#region Utilisations

using System;
using System.Windows.Input;
using System.Windows.Interop;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ParametrageTVA;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
    public partial class ParametrageTVAForm : UIForm
    {
        #region Constructeurs publics

        public ParametrageTVAForm()
        {
            InitializeComponent();

            // The module must exist before anything reads Module, which casts InternalModule.
            this.InitializeModule();

            ////Maj en mode individuel ou en standalone
            if (ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Prestataire)
            {
                // Prestataire mode uses the "TVA_Url" key; every other mode uses "TVA_Url_Indiv".
                this.xAideEnLigne.Url = AideEnLigneRules.ConstruireAdresseVersionnee("TVA_Url");
            }
            else
            {
                this.xAideEnLigne.Url = AideEnLigneRules.ConstruireAdresseVersionnee("TVA_Url_Indiv");
            }
        }

        #endregion Constructeurs publics

        #region Propriétés publiques

        public ParametrageTVAModule Module { get { return (ParametrageTVAModule)this.InternalModule; } }

        #endregion Propriétés publiques

        #region Méthodes privées

        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<ParametrageTVAModule>();
        }

        #endregion Méthodes privées

        #region Méthodes publiques

        private void CodeTVAExtendedGrid_KeyDown(object sender, KeyEventArgs e)
        {
            var extendedDataGrid = sender as ExtendedDataGrid;

            // Any key pressed with Ctrl held in the label column is marked handled, not only F7.
            if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control && extendedDataGrid.CurrentColumn == this.xLibelleTVA)
            {
                if (e.Key == Key.F7)
                {
                    MSG msg = new MSG();
                    // 0x0100 is the Win32 WM_KEYDOWN message, and wParam carries Tab's virtual-key
                    // code, so the grid processes a Tab before the label is copied.
                    msg.message = 0x0100;
                    msg.wParam = new IntPtr(KeyInterop.VirtualKeyFromKey(Key.Tab));
                    ComponentDispatcher.RaiseThreadMessage(ref msg);

                    this.Module.RecopieLibelleTVA();
                }
                e.Handled = true;
            }
        }

        #endregion Méthodes publiques
    }
}
