using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Logique d'interaction pour DonneeDefinitionReclasserForm.xaml
    /// </summary>
    /// <pdoc>
    /// <keyword>DonneeDefinitionReclasserForm</keyword>
    /// <description>
    /// ---en : Form of reclassification of data definitions.
    /// ---fr : Modale de reclassement des données de définitions.
    /// <kwlist>
    /// </kwlist>
    /// </description>
    /// <when>
    /// ---en : Instantiated by UI class of the view definition.
    /// ---fr : Instanciée par les classes UI de définition de vue.
    /// <kwlist>
    /// </kwlist>
    /// </when>
    /// <remarks>
    /// ---en : Management of the <i>IUIFormProxy</i> associated with on command <i>DonneeDefinitionListeView.ReclasserCommand</i>.
    /// ---fr : Gestion de l'<i>IUIFormProxy</i> associé sur la commande <i>DonneeDefinitionListeView.ReclasserCommand</i>.
    /// <kwlist>
    /// </kwlist>
    /// </remarks>
    /// </pdoc>
    public partial class DonneeDefinitionReclasserForm
    {
        /// <summary>
        /// Gère l'initialisation et l'affectation du module à la modale.
        /// </summary>
        private void InitializeModule()
        {
            Module = new DonneeDefinitionReclasserModule();
        }

        /// <summary>
        /// Module associé dans la fenêtre.
        /// </summary>
        public DonneeDefinitionReclasserModule Module
        {
            get { return (DonneeDefinitionReclasserModule)InternalModule; }
            set { InternalModule = value; }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public DonneeDefinitionReclasserForm()
        {
            // Here the module is created after InitializeComponent, so XAML bindings see no module
            // until InitializeModule assigns it.
            InitializeComponent();
            InitializeModule();

            PrepareParamChanged += DonneeDefinitionReclasserForm_PrepareParamChanged;
        }

        private void DonneeDefinitionReclasserForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Any parameter that is not a ParamDonneeDefinitionReclasserForm reaches the module as
            // null.
            Module.Initialiser(e.Param as ParamDonneeDefinitionReclasserForm);
        }

        /// <summary>
        /// Méthode d'InitializeComponent obligatoire pour pouvoir tester la modale car UIForm ne peut-être interprétée par WPF.
        /// Une pirouette pour retomber sur une System.Windows.Window.
        /// </summary>
        [UIFormProxyOpenerInitializeMethod()]
        public BusinessResult UIFormProxyOpenerTest()
        {
            BusinessResult resultatValidation = new BusinessResult();
            // Flags the module as running under the test proxy; the returned result is always
            // empty.
            Module.TestUiFormProxy = true;
            return resultatValidation;
        }
    }
}
