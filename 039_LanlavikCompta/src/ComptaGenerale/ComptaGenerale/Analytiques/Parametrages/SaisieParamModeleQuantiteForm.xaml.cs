/*
 * Form code-behind that creates its SaisieParamModeleQuantiteModule and sorts the activity model
 * grid by activity code, ascending. The Module property reads and writes InternalModule, cast to
 * that module type.
 */
using System.ComponentModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    public partial class SaisieParamModeleQuantiteForm : UIForm
    {
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisieParamModeleQuantiteModule>();
            ListeModeleActiviteExtendedDataGrid.Items.SortDescriptions.Add(new SortDescription("CodeActivite.Code", ListSortDirection.Ascending));
        }

        public SaisieParamModeleQuantiteModule Module
        {
            get { return (SaisieParamModeleQuantiteModule)InternalModule; }
            set { InternalModule = value; }
        }

        public SaisieParamModeleQuantiteForm()
        {
            InitializeComponent();
            // This must come after InitializeComponent, because it uses the grid that call
            // creates.
            InitializeModule();
        }
    }
}
