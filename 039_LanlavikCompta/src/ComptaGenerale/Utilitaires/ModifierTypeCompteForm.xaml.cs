using System.ComponentModel;
using System.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    /// <summary>
    /// Interaction logic for ModifierTypeCompteForm.xaml
    /// </summary>
    public partial class ModifierTypeCompteForm : UIForm
    {
        /// <summary>
        ///Initialise le module de l'écran.
        /// </summary>
        private void InitializeModule()
        {
            // Must run before Module is read; the constructor calls it right after
            // InitializeComponent.
            InternalModule = UIModuleFactory.CreateModule<ModifierTypeCompteModule>();
        }

        /// <summary>
        /// Obtient le module de l'écran.
        /// </summary>
        /// <value>Le module de l'écran.</value>
        public ModifierTypeCompteModule Module
        {
            get { return ((ModifierTypeCompteModule)InternalModule); }
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe 
        /// </summary>
        public ModifierTypeCompteForm()
        {
            InitializeComponent();

            InitializeModule();

            // The accounts grid is sorted by account number through the nested path
            // CompteInfosBase.Compte; renaming that property silently breaks the sort.
            xComptesDatagrid.Items.SortDescriptions.Add(new SortDescription("CompteInfosBase.Compte", ListSortDirection.Ascending));

        }
    }
}
