using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
	/// Contient la définition du formulaire <see cref="SaisieEnteteVersionParametrageForm"/>.
	/// </summary>
	public partial class SaisieEnteteVersionParametrageForm : UIForm
    {
        #region Méthodes

        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<SaisieEnteteVersionParametrageModule>();
        }
        #endregion

        /// <summary>
        /// Obtient le module associé à cet objet.
        /// </summary>
        public new SaisieEnteteVersionParametrageModule Module => (SaisieEnteteVersionParametrageModule)base.InternalModule;

        /// <summary>
        /// Construit une instance de la classe <see cref="SaisieEnteteVersionParametrageForm"/>.
        /// </summary>
        public SaisieEnteteVersionParametrageForm()
        {
            // The module is created after the XAML is loaded, so bindings to Module only resolve
            // once both steps have run.
            this.InitializeComponent();
            this.InitializeModule();
            // The return action arrives through the form parameter; if that parameter is not an
            // Action<Guid>, the module receives null and no callback runs.
            PrepareParamChanged += SaisieEnteteVersionParametrageForm_PrepareParamChanged;
        }

        private void SaisieEnteteVersionParametrageForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // An "as" cast is used, so a parameter of another type becomes null instead of
            // throwing.
            Module.Initialiser(e.Param as Action<Guid>);
        }
    }
}
