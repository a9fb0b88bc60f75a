namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using Lanlavik.ComponentModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    
    
    /// <summary>
    /// Description de AdministrerArbreForm.
    /// </summary>
    public partial class AdministrerArbreForm : Lanlavik.Progiciel.Windows.UIForm
    {
        #region Initialisation du formulaire
        
        /// <summary>
        /// Initialisation du module d'administration d'arbre
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<AdministrerArbreModule>();
        }

        /// <summary>
        /// Propriété permettant d'accéder au module
        /// </summary>
        
        public AdministrerArbreModule Module
        {
            get { return (AdministrerArbreModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }
        
        /// <summary>
        /// Constructeur du formulaire d'administration d'arbre
        /// </summary>
        public AdministrerArbreForm()
        {
            InitializeComponent();
            this.InitializeModule();
            this.PrepareParamChanged += AdministrerArbreForm_ParamChanged;
            // The handler is attached after InitializeModule, because Module is null until then.
            this.Module.Manager.PreviewCommandExecuted += this.Manager_PreviewCommandExecuted;
        }

        

        /// <summary>
        /// Déclenché pendant un Append, réalise un focus sur le champ nom saisissable
        /// </summary>
        /// <param name="sender">L'émetteur</param>
        /// <param name="e">Les paramètres de l'évènement</param>
        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            // Only the Append command moves focus to the name field. Other commands leave the
            // focus where it is.
            if (e.Command.Equals(Lanlavik.Windows.Data.UIModuleManager.AppendCommand))
            {
                // Focus is deferred to Loaded priority so the new row and its field exist before
                // Focus is called. Calling Focus immediately could target a control that is not
                // ready.
                this.Dispatcher.BeginInvoke(new Action(() => this.xTbxNomSaisissable.Focus()), System.Windows.Threading.DispatcherPriority.Loaded);
            }
        }

        /// <summary>
        /// Evènement déclenché lors de l'intialisation des paramètres du module d'administration d'arbre
        /// </summary>
        /// <param name="sender">L'émetteur</param>
        /// <param name="e">Paramètres de l'évènement</param>
        private void AdministrerArbreForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            if (e.Param is ParamAdministrerMenuForm)
            {
                this.Module.Initialiser(e.Param as ParamAdministrerMenuForm);
                // This is deferred until the form is loaded, so the tree list filled by
                // Initialiser can be checked and a row appended once the bindings are in place.
                this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // An empty tree starts directly on a new entry, so the user can type a
                        // name at once. A non-empty tree is left as it is.
                        if (this.Module.CurrentItem != null && this.Module.CurrentItem.ListeArbreAAfficher.Count == 0)
                        {
                            //	Initialisation d'un nouvel enregistrement
                            this.Module.Manager.AppendExecutedDefault(this.Module.CurrentItem.ListeArbreAAfficher);
                            this.Dispatcher.BeginInvoke(new Action(() => this.xTbxNomSaisissable.Focus()), System.Windows.Threading.DispatcherPriority.Loaded);
                        }
                    }), System.Windows.Threading.DispatcherPriority.Loaded);
            }
        }
        #endregion
        #region Gestion du keydown

        /// <summary>
        /// Methode déclenchée avant l'appui d'une touche dans l'extended data grid
        /// </summary>
        /// <param name="sender">L'objet sur lequel on exécute la méthode</param>
        /// <param name="e">Les paramètres de l'exécution de la méthode</param>
         private void ExtendedDataGrid_BeginPreviewKeyDown(object sender, Lanlavik.Windows.Controls.BeginPreviewKeyDownEventArgs e)
        {
            // The key handling decides whether the grid keeps its normal behaviour, based on the
            // focused component, so keys used by the formula editor are not taken over by the
            // grid.
            e.KeepExtendedDataGridBehavior = Commun.EditeurFormule.GrilleAvecEditeurFormuleBeginPreviewKeyDown(BindingHelper.GetFocusComponent(), e.Key);
        }
        #endregion
        
        /// <summary>
        /// Surcharge de méthode d'ouverture de formulaire, méthode d'initialisation de formulaire pour les tests unitaires.
        /// Cette méthode surchargée indique un mode spécifique pour l'initialisation de l'application batch.
        /// La méthode surchargée partira de la classe : UIFormProxyOpenerHelper
        /// </summary>
        /// <returns> BusinessResult</returns>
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
