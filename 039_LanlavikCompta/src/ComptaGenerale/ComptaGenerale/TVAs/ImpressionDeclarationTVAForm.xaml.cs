/*
 * Form that hosts ImpressionDeclarationTVAModule to print a VAT declaration. The constructor
 * builds the XAML, creates the module through UIModuleFactory and sets the online-help address by
 * operating mode. Prestataire uses the "TVA_Url" key and all other modes use "TVA_Url_Indiv".
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.Controls;
using Lanlavik.Data;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [UIFormArbreProcess("DD0D2967-1639-4098-8992-84E62B5BFF3D", "ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVAForm.FormTitle", "Tva_EdDeclTva", "691DF214-8532-4957-91A8-524A90D152B9")]
    public partial class ImpressionDeclarationTVAForm : ContexteFormBase
    {
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<ImpressionDeclarationTVAModule>();
        }

        public ImpressionDeclarationTVAModule Module
        {
            // Casts InternalModule, so it is valid only after InitializeModule has run in the
            // constructor; there is no setter.
            get { return (ImpressionDeclarationTVAModule) InternalModule; }
        }

        public ImpressionDeclarationTVAForm()
        {
            InitializeComponent();
            InitializeModule();

            switch (Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement)
            {
                case Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Prestataire:
                    x_ToolBarButtonActionAideEnLigne_1.Url = Lanlavik.Compta.Common.Transverses.AideEnLigneRules.ConstruireAdresseVersionnee("TVA_Url");
                    break;
                default:
                    x_ToolBarButtonActionAideEnLigne_1.Url = Lanlavik.Compta.Common.Transverses.AideEnLigneRules.ConstruireAdresseVersionnee("TVA_Url_Indiv");
                    break;
            }
        }

        /// <summary>
        /// Proxy-opener hook: it puts the module into test mode so InitialiserContexte skips
        /// validation and loading, then returns an empty BusinessResult.
        /// </summary>
        [UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            var result = new BusinessResult();
            Module.TestUiFormProxy = true;
            return result;
        }


    }
}
