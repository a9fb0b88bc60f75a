namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using Lanlavik.ComponentModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    
    
    /// <summary>
    /// Description de AdministrerActionPamlForm.
    /// </summary>
    public partial class AdministrerActionPamlForm : Lanlavik.Progiciel.Windows.UIForm
    {
        #region Initialisation
        
        /// <summary>
        /// Initialisation du module
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<AdministrerActionPamlModule>();
        }

        /// <summary>
        /// Module associé
        /// </summary>
        
        public AdministrerActionPamlModule Module
        {
            get { return (AdministrerActionPamlModule)this.InternalModule; }
        }
        
        #endregion
        
        #region Initialisation du Formulaire
        
        /// <summary>
        /// Constructeur du formulaire
        /// </summary>
        public AdministrerActionPamlForm()
        {
            InitializeComponent();
            // The module must be created before the handler is subscribed, because the handler
            // uses Module.
            this.InitializeModule();
            // The module is initialised with the form parameters each time they change, not in the
            // constructor, because the parameters are not known yet when the form is built.
            this.PrepareParamChanged += AdministrerActionPamlForm_PrepareParamChanged;
        }
        
        #endregion

        /// <summary>
        /// Déclenchée lorsque les paramètres du formulaire changent ce qui lance son initialisation graphique
        /// </summary>
        /// <param name="sender">L'émetteur</param>
        /// <param name="e">Les paramètres du formulaire</param>
        
        private void AdministrerActionPamlForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Parameters of another type become null here. Initialiser throws on null unless
            // test-proxy mode is on.
            this.Module.Initialiser(e.Param as ParamAdministrerActionPamlForm);
        }

        
        /// <summary>
        /// Déclenchée lorsque la ligne dans la grille est double click
        /// </summary>
        /// <param name="sender">L'émetteur</param>
        /// <param name="e">Les paramètres du formulaire</param>
        
        private void xListeEcran_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The command is checked before it is used, so a double-click does nothing when the
            // action is a dynamic screen.
            if (this.Module.SelectionnerEcranCommand != null &&
                this.Module.SelectionnerEcranCommand.CanExecute(this.xListeEcran))
            {
                // The command is executed with the grid's current row. The module builds the
                // action from its own current screen selection.
                this.Module.SelectionnerEcranCommand.Execute(this.xListeEcran.CurrentItem);
            }
        }
        
        /// <summary>
        /// Surcharge de méthode d'ouverture de formulaire, méthode d'initialisation de formulaire pour les tests unitaires.
        /// Cette méthode surchargée indique un mode spécifique pour l'initialisation de l'application batch.
        /// La méthode surchargée partira de la classe : UIFormProxyOpenerHelper
        /// </summary>
        /// <returns>BusinessResult</returns>
        [UIFormProxyOpenerInitializeMethod()]
        public Lanlavik.Data.BusinessResult UIFormProxyOpenerTest()
        {
            Lanlavik.Data.BusinessResult result = new Lanlavik.Data.BusinessResult();
            //Dans la mesure où result.Success est toujours à true et donc que la méthode UIFormProxyOpenerHelper.Initialize ne rencontrera pas l'erreur prévu ci-dessous, nous set la valeur de la propriété Module.TestUiFormProxy à true (utilisé pour initialiser des données pas obligatoire au démarrage du projet mais necessaires pour lexecution des tests unitaires) 
            Module.TestUiFormProxy = true;
            
            return result;
        }
    }
}
