/*
 * Code-behind for the form where a company dossier's revision date is entered. The constructor
 * builds the XAML components, creates a SaisieDateDeRevisionModule through UIModuleFactory and
 * subscribes to ParamChanged. When the form receives a DossierEntreprise parameter, it is handed
 * to the module's Initialiser; parameters of any other type are ignored.
 */
using System;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Logique d'interaction pour SaisieDateDeRevisionForm.xaml
    /// </summary>
    public partial class SaisieDateDeRevisionForm 
    {

        /// <summary>
        /// InitializeModule
        /// </summary>
        void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisieDateDeRevisionModule>();
        }

        /// <summary>
        /// Module
        /// </summary>
        new public SaisieDateDeRevisionModule Module
        {
            get
            {
                return (SaisieDateDeRevisionModule)InternalModule;
            }
        }


        public SaisieDateDeRevisionForm()
        {
            InitializeComponent();

            InitializeModule();
            // The subscription comes after InitializeModule so that the handler's cast through
            // Module finds the module already created.
            this.ParamChanged += new EventHandler<ParamChangeEventArgs>(SaisieDateDeRevisionForm_ParamChanged);
        }

        void SaisieDateDeRevisionForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            if (e.Param is Compta.ComptaGenerale.Administrations.Dossiers.DossierEntreprise)
            {
                Module.Initialiser(e.Param as Compta.ComptaGenerale.Administrations.Dossiers.DossierEntreprise);
            }
        }




    }
}
