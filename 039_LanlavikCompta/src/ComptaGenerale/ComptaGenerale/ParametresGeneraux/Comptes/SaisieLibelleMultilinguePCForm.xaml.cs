/*
 * Hosts the editor for an account's multilingual labels: the constructor creates the list module,
 * and when a parameter is prepared it is handed to the module's Initialiser.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    using System;
    using Lanlavik.Progiciel.Windows;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;

    /// <summary>
    /// Logique d'interaction pour SaisieLibelleMultilinguePCForm.xaml
    /// </summary>
    public partial class SaisieLibelleMultilinguePCForm : UIForm
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieLibelleMultilinguePCForm()
        {
            InitializeComponent();
            this.InitializeModule();
            this.PrepareParamChanged += new EventHandler<ParamChangeEventArgs>(this.UIFormBase_ParamChanged);
        }

        /// <summary>
        /// Module de saisie
        /// </summary>
        public new SaisieLibelleMultilinguePCModule Module { get { return (SaisieLibelleMultilinguePCModule)base.InternalModule; } set { base.InternalModule = (IUIModule)value; } }

        private void InitializeModule() => this.InternalModule = (IUIModule)UIModuleFactory.CreateModule<SaisieLibelleMultilinguePCModule>();

        /// <summary>
        /// The parameter is cast with as, so anything other than a
        /// ParamSaisieLibelleMultilinguePCUI reaches Initialiser as null, and Initialiser then puts
        /// the module into its critical state.
        /// </summary>
        private void UIFormBase_ParamChanged(object sender, ParamChangeEventArgs e) => this.Module.Initialiser(e.Param as ParamSaisieLibelleMultilinguePCUI);
    }
}
