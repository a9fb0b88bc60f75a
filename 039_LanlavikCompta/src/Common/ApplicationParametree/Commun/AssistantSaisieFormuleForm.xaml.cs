/*
 * Code-behind of the formula entry assistant window. It creates its AssistantSaisieFormuleModule,
 * gives it the editor's error display and forwards the opening parameter to Module.Initialiser. It
 * also registers a default 700 by 400 window layout and maps keyboard shortcuts to the help dialog
 * and to formula checking.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Interaction logic for AssistantSaisieFormuleForm.xaml
    /// </summary>
    public partial class AssistantSaisieFormuleForm : UIForm
    {
        public AssistantSaisieFormuleForm()
        {
            InitializeComponent();
            // InitializeModule runs after InitializeComponent, and the Module accesses below
            // depend on it because Module casts InternalModule.
            InitializeModule();

            // The module reports parser errors through this delegate, and TraiterErreur calls it
            // without a null check. It must therefore be set before any check or save.
            Module.AppliquerErreur = xExpressionMetier.AppliquerErreur;

            Module.Manager.LoadFormatState += Manager_LoadFormatState;

            PrepareParamChanged += AssistantSaisieFormuleForm_PrepareParamChanged;

            // Focus is queued at Loaded priority, so the editor receives it once the window has
            // loaded rather than during construction.
            this.Dispatcher.BeginInvoke(
                (System.Action)(() => xExpressionMetier.Focus()),
                DispatcherPriority.Loaded
                );
        }

        #region Initialisation module
        private void InitializeModule()
        {
            InternalModule = (IUIModule)UIModuleFactory.CreateModule<AssistantSaisieFormuleModule>();
        }

        public new AssistantSaisieFormuleModule Module => (AssistantSaisieFormuleModule)base.InternalModule;
        #endregion

        private void AssistantSaisieFormuleForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // A parameter of another type becomes null here, which Initialiser rejects unless the
            // test flag is set.
            Module.Initialiser(e.Param as ParamAssistantSaisieFormuleForm);
        }

        private void Manager_LoadFormatState(object sender, FormatStateEventArgs e)
        {
            IList<FormatStateElementBase> formatStates = e.MainFormatState.FormatStates;
            // Adds a default layout entry for this window before the format state context is
            // applied and refreshed.
            formatStates.Add(new UIFormFormatState()
            {
                Name = nameof(xAssistantSaisieFormuleForm),
                WindowState = UIFormFormatState.WindowStateEnum.Normal,
                Height = 400,
                Width = 700
            });

            UIFormatStateManager.SetFormatStateContext(this, e.MainFormatState);
            FormatStateManager.RefreshFormatState(FormatStateRefreshLevel.RefreshWithOutReLoadFormat);
        }


        [UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            BusinessResult br = new BusinessResult();
            Module.TestUiFormProxy = true;
            return br;
        }

        #region Gestion du clavier
        private void xAssistantSaisieFormuleForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+H matches only when Control is the sole modifier, so Ctrl+Shift+H does not open
            // the help dialog.
            if (e.Key == Key.H && e.KeyboardDevice.Modifiers == ModifierKeys.Control)
            {
                AideParseurFormuleProxy.Instance.ShowDialog(DialogHostButton.Cancel);
                e.Handled = true;
            }
            else if (e.Key == Key.F9 && !Module.EstEnConsultation)
            {
                Module.VerifierFormule(true);
                e.Handled = true;
            }
        }
        #endregion

    }
}
