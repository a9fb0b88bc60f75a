/*
 * Hosts the search screen. The constructor builds the XAML, attaches a new
 * RechercherDonneeDefinitionModule and subscribes to PrepareParamChanged. From then on, each
 * parameter handed to the form is forwarded to the module's Initialiser, which loads the data.
 */
using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System.Reflection;
using Lanlavik.Windows.Data;
using Lanlavik.Windows;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input;
using Lanlavik.ServiceModel;
using System.Runtime.Serialization.Json;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Interaction logic for RechercherDonneeDefinition.xaml
    /// </summary>
    public partial class RechercherDonneeDefinitionForm : UIForm
    {
        #region constructeurs

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public RechercherDonneeDefinitionForm()
            : base()
        {
            InitializeComponent();
            // Creates the module before the handler is attached, so Module is already set when the
            // handler first runs.
            InitializeModule();

            PrepareParamChanged += new EventHandler<ParamChangeEventArgs>(RechercherDonneeDefinitionForm_PrepareParamChanged);
        }

        void RechercherDonneeDefinitionForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // récupération du paramètre du form
            ParamRechercherDonneeDefinition param = e.Param as ParamRechercherDonneeDefinition;
            this.Module.Initialiser(param);
        }

        #endregion constructeurs

        #region Module

        private void InitializeModule()
        {
            this.Module = new RechercherDonneeDefinitionModule();
        }

        /// <summary>
        /// Le module permettant de gérer le présent form.
        /// </summary>
        public new RechercherDonneeDefinitionModule Module
        {
            // Hides the base Module with a typed view of the same InternalModule. The cast throws
            // if a module of another type was stored there.
            get { return (RechercherDonneeDefinitionModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }
        #endregion Module
    }
}
