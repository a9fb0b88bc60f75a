/*
 * Dialog form that hosts the module for entering earlier VAT declaration amounts. The constructor
 * builds the XAML components and then creates the module, which the Module property exposes by
 * casting the base InternalModule. ShowDialogAvecRetourDeModif builds a declaration context from
 * the given declaration's ids and date. It shows the form modally with OK and Cancel buttons, then
 * reports whether the module recorded a successful save.
 */
using System.Windows;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Logique d'interaction pour SaisieMontantsAnterieursDeclarationTVAForm.xaml
    /// </summary>
    public partial class SaisieMontantsAnterieursDeclarationTVAForm : ContexteFormBase
    {
        private void InitializeModule()
        {
            base.InternalModule = UIModuleFactory.CreateModule<SaisieMontantsAnterieursDeclarationTVAModule>();
        }

        public SaisieMontantsAnterieursDeclarationTVAModule Module
        {
            get
            {
                return (SaisieMontantsAnterieursDeclarationTVAModule) base.InternalModule;
            }
        }

        public SaisieMontantsAnterieursDeclarationTVAForm()
        {
            InitializeComponent();
            // Module reads InternalModule, so nothing that uses Module may run before this call.
            InitializeModule();
        }

        /// <summary>
        /// Obligatoire pout les tests des forms.
        /// Initialise le module en mode "en test"
        /// </summary>
        [Lanlavik.ComponentModel.UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            BusinessResult Result = new BusinessResult();
            // Only flags the module as being in test mode. The returned result is always a fresh,
            // unmodified BusinessResult.
            Module.TestUiFormProxy = true;
            return Result;
        }

        public bool ShowDialogAvecRetourDeModif(DeclarationTVAUI declaration)
        {
            var ctx = new ContexteDeclarationTVA(new ParametreDeclarationTVA()
            {
                DeclarationTVAId = declaration.Id,
                DossierId = declaration.DossierId,
                ExerciceId = declaration.ExerciceId,
                DateDeclaration = declaration.DateDeclaration
            });
            base.ShowDialog(ctx, DialogHostButton.OKCancel);
            // The flag is read after the modal dialog closes. It is set by the module's save
            // handler and never cleared here, so it stays true after any successful save during
            // this form's life, whichever button closes the dialog.
            return Module.PossedeChangements; 
        }
    }
}
