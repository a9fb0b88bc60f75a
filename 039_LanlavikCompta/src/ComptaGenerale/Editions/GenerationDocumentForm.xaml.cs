/*
 * Code-behind for the document generation window, which lets the user choose how an edition is
 * exported or stored. Work is delegated to a GenerationDocumentModule created when the window is
 * built. When the window receives its parameters, they are passed to the module as the entity
 * being edited. The Excel file button asks the module to pick the file name.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Editions.UIRules;
using Microsoft.Win32;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Progiciel.Windows;
using System.Data.Common;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Logique d'interaction pour GenerationDocumentForm.xaml
    /// </summary>
    public partial class GenerationDocumentForm : UIForm
    {
        /// <summary>
        /// Hides the base Module with a typed view of InternalModule; the cast assumes
        /// InitializeModule has already stored a GenerationDocumentModule.
        /// </summary>
        public new GenerationDocumentModule Module
        {
            get { return (GenerationDocumentModule)base.InternalModule; }
            set { base.InternalModule = value; }
        }

        void InitializeModule()
        {
            base.InternalModule = UIModuleFactory.CreateModule<GenerationDocumentModule>();
        }

        /// <summary>
        /// The module must exist before ParamChanged is subscribed, because the handler
        /// dereferences Module.
        /// </summary>
        public GenerationDocumentForm()
        {
            this.InitializeComponent();
            InitializeModule();
            this.ParamChanged += new EventHandler<ParamChangeEventArgs>(GenerationDocumentForm_ParamChanged);
        }

        /// <summary>
        /// If Param is not a ParametresExportationEdition, the `as` cast hands null to the module.
        /// </summary>
        private void GenerationDocumentForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            Module.initializeModue(e.Param as ParametresExportationEdition);
        }

        private void xSelectionnerFichierExcelButton_Click(object sender, RoutedEventArgs e)
        {
            Module.DefinirNomFichierExcel();
        }

        private void xModifierFichierExcelButton_Click(object sender, RoutedEventArgs e)
        {
        }


    }


}
