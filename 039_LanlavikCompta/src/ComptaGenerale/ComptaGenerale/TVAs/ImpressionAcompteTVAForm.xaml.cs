/*
 * Form that hosts ImpressionAcompteTVAModule to print a VAT instalment. The constructor builds the
 * XAML and then creates the module. A proxy-opener test hook puts the module into test mode, so it
 * does not load a context.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [UIFormArbreProcess("E1779914-70B4-4B39-87AE-49717D302177", "ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVAForm.FormTitle", "TvaAcpte_ImprAcpteTva", "53E14AC3-2E0D-4DF9-B1A9-E761412877D2")]
    public partial class ImpressionAcompteTVAForm : ContexteFormBase
    {
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<ImpressionAcompteTVAModule>();
        }

        public ImpressionAcompteTVAModule Module
        {
            get { return (ImpressionAcompteTVAModule) InternalModule; }
        }

        public ImpressionAcompteTVAForm()
        {
            InitializeComponent();
            InitializeModule();
        }

        /// <summary>
        /// Marked as the proxy opener's initialize method. Setting TestUiFormProxy makes the
        /// module's InitialiserContexte return without validating or loading anything. The method
        /// returns an empty BusinessResult.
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
