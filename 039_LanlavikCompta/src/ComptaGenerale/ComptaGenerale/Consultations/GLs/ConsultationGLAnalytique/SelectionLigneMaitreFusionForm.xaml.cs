/*
 * A modal dialog for choosing one LigneConsultationMvtUI from a list held by a
 * SelectionLigneMaitreFusionModule, which the constructor creates. ShowModale wraps the parameters
 * in a ContexteSelectionLigneMaitreFusion and shows the dialog. On OK it returns the entity of the
 * module's current item. Enter or a double-click runs the Ok command when SelectedItems is not
 * null, and Escape runs Cancel.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using System.Windows.Input;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytique
{
    /// <summary>
    /// Interaction logic for SelectionLigneMaitreFusionForm.xaml
    /// </summary>
    public partial class SelectionLigneMaitreFusionForm : ContexteFormBase
    {
        #region Constructeurs

        public SelectionLigneMaitreFusionForm() : base()
        {
            InitializeComponent();
            InitializeModule();

            this.MouseDoubleClick += SelectionLigneMaitreFusionForm_MouseDoubleClick;
            this.PreviewKeyDown += SelectionLigneMaitreFusionForm_PreviewKeyDown;
        }

        private void InitializeModule()
        {
            // The Module property casts InternalModule, so anything assigned here must be a
            // SelectionLigneMaitreFusionModule or every later Module access throws.
            InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<SelectionLigneMaitreFusionModule>();
        }

        #endregion

        #region Propriétés

        public SelectionLigneMaitreFusionModule Module
        {
            get
            {
                return (SelectionLigneMaitreFusionModule)InternalModule;
            }
            set
            {
                InternalModule = value;
            }
        }

        #endregion


        #region Private Methods

        void SelectionLigneMaitreFusionForm_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                if (Module.CurrentItems.SelectedItems != null)
                {
                    UICommands.Ok.Execute(null, this);
                    // Marking the key handled keeps Enter from reaching the focused control after
                    // the dialog has been confirmed.
                    e.Handled = true;
                }
            }
            if (e.Key == Key.Escape)
            {
                UICommands.Cancel.Execute(null, this);
                e.Handled = true;
            }
        }

        private void SelectionLigneMaitreFusionForm_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (Module.CurrentItems.SelectedItems != null)
            {
                UICommands.Ok.Execute(null, this);
                e.Handled = true;
            }

        }

        #endregion

        public LigneConsultationMvtUI ShowModale(ParametreSelectionLigneMaitreFusionUI parametres)
        {
            ContexteSelectionLigneMaitreFusion contexte = new ContexteSelectionLigneMaitreFusion(parametres);


            // Null comes back when the dialog is not closed with OK, when there is no module, or
            // when no item is current.
            if (ShowDialog(contexte) == DialogResult.OK)
            {
                if (Module != null)
                {
                    if (Module.CurrentItems.CurrentItem != null)
                    {
                        // The result is the current item, not SelectedItems, which the key and
                        // mouse handlers check.
                        return Module.CurrentItems.CurrentItem.Entity;
                    }
                }
            }
            return null;
        }
    }
}
