/*
 * Connects a form to an ActiverListeVersionModule. The constructor loads the XAML components,
 * creates the module through UIModuleFactory, then subscribes to PrepareParamChanged so that each
 * incoming parameter is passed to the module's Initialiser as a nullable Guid.
 */
using System;
using Lanlavik.Windows;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Interaction logic for ActiverListeVersionForm.xaml
    /// </summary>
    public partial class ActiverListeVersionForm : UIForm
    {
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<ActiverListeVersionModule>();
        }

        /// <summary>
        /// Module associé à la fenêtre d'information.
        /// </summary>
        public ActiverListeVersionModule Module
        {
            get { return (ActiverListeVersionModule)InternalModule; }
        }
        
        /// <summary>
        /// Constructeur.
        /// </summary>
        public ActiverListeVersionForm()
        {
            InitializeComponent();
            InitializeModule();
            // The module is created before this subscription, so Module is already set whenever
            // the handler runs.
            PrepareParamChanged += new EventHandler<ParamChangeEventArgs>(ActiverListeVersionForm_PrepareParamChanged);
        }

        void ActiverListeVersionForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // The "as Guid?" cast yields null when the parameter is null or not a Guid, so
            // Initialiser receives null instead of the cast throwing.
            Module.Initialiser(e.Param as Guid?);
        }
    }
}
