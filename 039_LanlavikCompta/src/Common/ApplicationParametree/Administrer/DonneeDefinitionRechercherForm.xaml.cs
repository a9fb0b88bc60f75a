using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Logique d'interaction pour DonneeDefinitionRechercherForm.xaml
    /// </summary>
    /// <pdoc>
    /// <keyword>DonneeDefinitionRechercherForm</keyword>
    /// <description>
    /// ---en : Form of search for data definitions.
    /// ---fr : Modale de recherche des données de définitions.
    /// <kwlist>
    /// </kwlist>
    /// </description>
    /// <when>
    /// ---en : Instantiated by the <i>MenuDroitGestion</i> or <i>TourneeRechercherForm</i> after calling the Show function.
    /// ---fr : Instanciée par les <i>MenuDroitGestion</i> ou <i>TourneeRechercherForm</i> après appel de la fonction Show.
    /// <kwlist>
    ///    <kw>MenuDroitGestion</kw>
    ///    <kw>TourneeRechercherForm</kw>
    /// </kwlist>
    /// </when>
    /// <remarks>
    /// ---en : Search of data definitions based over a category search criteria law and a version.
    /// ---fr : Recherche de données de définition en fonction de critères de recherche type catégorie et d'une version.
    /// <kwlist>
    /// </kwlist>
    /// </remarks>
    /// </pdoc>
    public partial class DonneeDefinitionRechercherForm
    {

        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<DonneeDefinitionRechercherModule>();
        }

        /// <summary>
        /// Module associé dans la fenêtre.
        /// </summary>
        public DonneeDefinitionRechercherModule Module
        {
            get { return (DonneeDefinitionRechercherModule)InternalModule; }
            set { InternalModule = value; }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public DonneeDefinitionRechercherForm()
        {
            // The module is created before InitializeComponent so that bindings declared in the
            // XAML find a module instance when the component tree is built.
            InitializeModule();
            InitializeComponent();

            // Parameters reach the module only through this event; a parameter of any other type
            // is ignored and the module keeps its defaults.
            PrepareParamChanged += DonneeDefinitionRechercherForm_ParamChanged;
        }

        private void DonneeDefinitionRechercherForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            ParamDonneeDefinitionRechercherForm parametreDonneeDefinitionRechercher = e.Param as ParamDonneeDefinitionRechercherForm;
            // A null or foreign parameter leaves the module uninitialised, so no return action is
            // set and validation closes the dialog without calling back.
            if (parametreDonneeDefinitionRechercher != null)
            {
                Module.Initialiser(parametreDonneeDefinitionRechercher);
            }
        }

    }
}
