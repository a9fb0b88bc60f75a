using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Logique d'interaction pour DupliquerParametrageForm.xaml
    /// </summary>
    public partial class DupliquerParametrageForm : UIForm
    {
        #region Module

        private void InitializeModule()
        {
            this.Module = new DupliquerParametrageModule();
        }

        public DupliquerParametrageModule Module
        {
            // The direct cast throws if InternalModule was replaced by something other than a
            // DupliquerParametrageModule.
            get { return (DupliquerParametrageModule)InternalModule; }
            set { InternalModule = (Lanlavik.Windows.Data.Internal.IUIModule)value; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="DupliquerParametrageForm"/> class.
        /// </summary>
        public DupliquerParametrageForm()
            : base()
        {
            InitializeComponent();
            InitializeModule();
            // Subscribe only after InitializeModule, since the handler dereferences Module.
            PrepareParamChanged += new EventHandler<ParamChangeEventArgs>(DupliquerParametrageForm_ParamChanged);
        }

        private void DupliquerParametrageForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // "as" turns a missing or wrongly typed parameter into null, and Initialiser is still
            // called with that null.
            Module.Initialiser(e.Param as ParamDupliquerParametrageForm);
        }

        /// <summary>
        /// Méthode d'initialisation du proxy TestUiFormProxy pour les tests en mode unitaire.
        /// </summary>
        /// <returns>Le résultat de l'initialisation.</returns>
        [UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            var result = new BusinessResult();
            // This flag tells the module it runs under the test proxy. The returned result is
            // always a fresh, empty BusinessResult.
            Module.TestUiFormProxy = true;
            return result;
        }
    }
}
