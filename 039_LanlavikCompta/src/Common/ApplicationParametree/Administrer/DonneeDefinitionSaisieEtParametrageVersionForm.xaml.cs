/*
 * Hosts a DonneeDefinitionEtParametrageVersionModule that the constructor creates, and exposes it
 * through a typed view of the base InternalModule. When a parameter is prepared, a Guid is passed
 * to the module's Initialiser, and any other parameter is ignored.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using System;
using System.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class DonneeDefinitionSaisieEtParametrageVersionForm : UIForm
    {
        public DonneeDefinitionEtParametrageVersionModule Module
        {
            // Throws InvalidCastException if InternalModule holds a module of another type.
            get { return (DonneeDefinitionEtParametrageVersionModule)InternalModule; }
            set { InternalModule = (Lanlavik.Windows.Data.Internal.IUIModule)value; }
        }

        public DonneeDefinitionSaisieEtParametrageVersionForm()
        {
            InitializeComponent();
            // The module must exist before the handler below is subscribed, because the handler
            // reads Module.
            this.InitializeModule();
            this.PrepareParamChanged += new EventHandler<Lanlavik.Windows.ParamChangeEventArgs>(this.DonneeDefinitionSaisieEtParametrageVersionForm_PrepareParamChanged);
        }

        private void DonneeDefinitionSaisieEtParametrageVersionForm_PrepareParamChanged(object sender, Lanlavik.Windows.ParamChangeEventArgs e)
        {
            // Initialiser le module car la version à sélectionner sera passée en paramètre.
            if (e.Param is Guid?)
            {
                // The `is Guid?` test fails for null, so this unboxing cast only ever sees a boxed
                // Guid.
                this.Module.Initialiser((Guid)e.Param);
            }
        }

        #region Module

        /// <summary>
        /// Initialiser le module associé.
        /// </summary>
        private void InitializeModule()
        {
            this.Module = new DonneeDefinitionEtParametrageVersionModule();
        }

        #endregion // Module
    }    
}
