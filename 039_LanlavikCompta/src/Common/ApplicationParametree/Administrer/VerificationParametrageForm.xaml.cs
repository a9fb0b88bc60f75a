/*
 * Builds the form's module, hands it a print callback that exports the error grid to PDF, and
 * passes the parameter list to the module when parameters are prepared. A static handler shapes
 * each report column during that export.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    // Usings
    using System;
    using System.Collections.Generic;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using System.Windows;
    using System.Windows.Controls;
    using Lanlavik.Progiciel.Windows;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Reporting.Rendering;
    using System.Windows.Controls.Primitives;
    using System.ComponentModel;
    using Lanlavik.Reporting.Windows;

	/// <summary>
	/// Description of VerificationParametrageForm.
	/// </summary>
	public partial class VerificationParametrageForm : Lanlavik.Progiciel.Windows.UIForm
	{
        #region Initialize
        /// <summary>
        /// Méthode pour la création du module
        /// </summary>
        /// <date>14/03/2019</date>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<VerificationParametrageModule>();
        }

        /// <summary>
        /// Référence vers le Module
        /// </summary>
        /// <date>14/03/2019</date>
        public VerificationParametrageModule Module
        {
            // The cast only works once InitializeModule has set InternalModule to a
            // VerificationParametrageModule.
            get { return (VerificationParametrageModule)InternalModule; }
        }
		#endregion Initialize

		/// <summary>
		/// Constructeur du UIForm(Mode Création et Modification selon les paramètres)
		/// </summary>
		/// <date>19/11/2019</date>
		public VerificationParametrageForm() 
		{
			InitializeComponent();
            // The handler is registered on xGrilleErreurs before any export, so each column
            // description generated for that grid goes through it.
            ExtendedDataGridReportManager.AddGeneratingColumnDescriptionHandler(this.xGrilleErreurs, ReportManager_GeneratingColumnDescription);
            InitializeModule();
            // This must come after InitializeModule, because Module is empty until then.
            Module.ImprimerDataGrid = ImprimerDataGrid;
            PrepareParamChanged += new System.EventHandler<ParamChangeEventArgs>(VerificationParametrageForm_PrepareParamChanged);
		}

        private void VerificationParametrageForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // The `as` cast gives null when Param is not a List<VerificationParametrage>, and that
            // null is passed on to Initialiser.
            Module.Initialiser(e.Param as List<VerificationParametrage>);
        }

        private void ImprimerDataGrid()
        {
            // Only the grid is given; the other three export arguments are passed as null.
            ExtendedDataGridReportHelper.ExportToPDF(this.xGrilleErreurs, null, null, null);
        }

        /// <summary>
        /// Méthode qui gére la largeur des colonnes lors de l'impression du panel de recherche
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <date>15/03/2019</date>
        private static void ReportManager_GeneratingColumnDescription(object sender, GeneratingColumnDescriptionEventArgs e)
        {
            e.ColumnDescription.Alignment = Lanlavik.Reporting.Data.ReportDescription.TextAlignment.Left;

            // Assumes each grid column implements IExtendedDataGridColumn. The ordinal comparison
            // needs the exact case of the name.
            if (String.Equals(((IExtendedDataGridColumn)e.DataGridColumn).Name, "xColonneMessage", StringComparison.Ordinal))
            {
                // Only the message column gets a fixed width; other columns' widths are not set
                // here.
                e.ColumnDescription.Width = 305;
            }
            e.ColumnDescription.CellTextWrapping = true;
            e.ColumnDescription.DataType = Lanlavik.Reporting.Data.ReportDescription.ColumnDataType.Text;
            e.ColumnDescription.HeaderTextWrapping = true;
        }
	}
}
