/*
 * Form for the EDI transfer of a VAT instalment. The constructor builds the window from its markup
 * and then asks UIModuleFactory for a TransfertEDIAcompteModule, which is stored in
 * InternalModule. The method marked UIFormProxyOpenerInitializeMethod sets TestUiFormProxy on that
 * module, so the module's InitialiserContexte returns at once without loading anything.
 */
using System.Windows;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Windows.Data;
using Lanlavik.Data;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [UIFormArbreProcess("B6280B3F-1800-4CC2-849C-0CAE5C6A8C4C", "ComptaGenerale.ComptaGenerale.TVAs.TransfertEDIAcompteForm.FormTitle", "TvaAcpte_TransfEdi", "53E14AC3-2E0D-4DF9-B1A9-E761412877D2")]
    public partial class TransfertEDIAcompteForm : ContexteFormBase
    {
        /// <summary>
        /// Module de la fentre
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<TransfertEDIAcompteModule>();
        }

        /// <summary>
        /// Module de la page
        /// </summary>
        public new TransfertEDIAcompteModule Module
        {
            get { return (TransfertEDIAcompteModule)InternalModule; }
            set { InternalModule = value; }
        }
        /// <summary>
        /// Constructeur
        /// </summary>
        public TransfertEDIAcompteForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent. The Module getter casts InternalModule, so any other
            // module type set through the setter fails at the cast.
            InitializeModule();
        }

        [UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            BusinessResult bussinessResult = new BusinessResult();
            // Returns a new BusinessResult with nothing merged into it.
            Module.TestUiFormProxy = true;          
            return bussinessResult;
        }
    }
}
