/*
 * Hosts a form that creates its module through UIModuleFactory and forwards parameters to it. The
 * constructor builds the components, creates the module, then subscribes to PrepareParamChanged,
 * whose handler passes matching parameters to the module's InitialiserContexte.
 */
using System;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Controls;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.ControleSiretEFacture;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.ControleSiretEFacture
{
    public partial class SaisieSiretEntrepriseEFactureForm : Lanlavik.Progiciel.Windows.UIForm
    {
        private void InitializeModule()
        {
            // The module is stored in the inherited InternalModule, which the Module property
            // casts back.
            this.InternalModule = UIModuleFactory.CreateModule<SaisieSiretEntrepriseEFactureModule>();
        }

        /// <summary>
        /// Module associé à la form
        /// </summary>
        public SaisieSiretEntrepriseEFactureModule Module
        {
            // A direct cast, so it throws if InternalModule holds another module type.
            get { return (SaisieSiretEntrepriseEFactureModule)this.InternalModule; }
        }

        public SaisieSiretEntrepriseEFactureForm()
        {
            InitializeComponent();
            InitializeModule();

            this.PrepareParamChanged += new EventHandler<Lanlavik.Windows.ParamChangeEventArgs>(SaisieSiretEntrepriseEFactureForm_PrepareParamChanged);
        }

        private void SaisieSiretEntrepriseEFactureForm_PrepareParamChanged(object sender, Lanlavik.Windows.ParamChangeEventArgs e)
        {
            SiretEntrepriseEFactureParams p = e.Param as SiretEntrepriseEFactureParams;
            // Null parameters or parameters of any other type are ignored, leaving the module
            // context unchanged.
            if (p != null)
                this.Module.InitialiserContexte(p);
        }
    }
}
