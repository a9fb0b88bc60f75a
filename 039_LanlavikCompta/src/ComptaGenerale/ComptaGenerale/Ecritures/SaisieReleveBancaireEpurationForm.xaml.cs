/*
 * Code-behind of a form that hosts a SaisieReleveBancaireEpurationModule, created by the module
 * factory when the form is built. Each time the form's parameter changes, it is handed to the
 * module's InitialiserContexte.
 */
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public partial class SaisieReleveBancaireEpurationForm : Lanlavik.Progiciel.Windows.UIForm
    {

        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisieReleveBancaireEpurationModule>();
        }

        public SaisieReleveBancaireEpurationModule Module
        {
            // Throws InvalidCastException if InternalModule was set to another module type.
            get { return (SaisieReleveBancaireEpurationModule)InternalModule; }
            set { InternalModule = value; }
        }

        public SaisieReleveBancaireEpurationForm()
        {
            InitializeComponent();
            InitializeModule();
            ParamChanged += SaisieReleveBancaireEpurationForm_ParamChanged;
        }

        void SaisieReleveBancaireEpurationForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // A parameter of any other type reaches the module as null because of the "as" cast.
            this.Module.InitialiserContexte(e.Param as EpurationReleveBancaireUI);
        }
    }

}
