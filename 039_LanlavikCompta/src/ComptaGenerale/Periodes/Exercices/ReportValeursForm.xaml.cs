/*
 * Code-behind of the form for carrying values over between years. It loads its XAML, creates a
 * ReportValeursModule through UIModuleFactory as the form's module, and passes every new form
 * parameter to Module.Initialiser as a ParametreReportValeurs.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Interaction logic for ReportValeursForm.xaml
    /// </summary>
    public partial class ReportValeursForm : UIForm
    {
        #region Constructeurs

        public ReportValeursForm()
            : base()
        {
            this.InitializeComponent();
            // The module is created before ParamChanged is subscribed, so Module exists when the
            // first parameter arrives.
            this.InitializeModule();

            this.ParamChanged += new System.EventHandler<ParamChangeEventArgs>(ReportValeursForm_ParamChanged);
        }

        #endregion

        #region Evènements

        private void ReportValeursForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // The "as" cast gives null when the parameter is of another type, and Initialiser then
            // receives null.
            this.Module.Initialiser(e.Param as ParametreReportValeurs);
        }
        #endregion

        #region Méthodes

        #region Initialisation

        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ReportValeursModule>();
        }
        #endregion
        #endregion

        #region Propriétés

        public ReportValeursModule Module
        {
            // Module is a typed view of InternalModule, and setting it replaces the form's module.
            get { return (ReportValeursModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }
        #endregion
    }
}
