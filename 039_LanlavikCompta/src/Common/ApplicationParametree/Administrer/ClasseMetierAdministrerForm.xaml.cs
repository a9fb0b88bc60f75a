#pragma warning disable CS1591


using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    ///     Logique d'interaction pour ClasseMetierAdministrerForm.xaml
    /// </summary>
    public partial class ClasseMetierAdministrerForm : UIForm
    {
        #region " constructeur "

        /// <summary>
        /// The module is created after InitializeComponent, so nothing in the XAML may rely on
        /// Module during loading.
        /// </summary>
        private void InitializeModule()
        {
            Module = new ClasseMetierAdministrerModule();
        }

        public new ClasseMetierAdministrerModule Module
        {
            // The cast fails if InternalModule is set to any other module type; always assign
            // through this property.
            get { return (ClasseMetierAdministrerModule)base.InternalModule; }
            set { base.InternalModule = value; }
        }

        public ClasseMetierAdministrerForm()
        {
            InitializeComponent();
            InitializeModule();
            // Subscribed after the module exists, because the handler forwards the new parameter
            // to Module.
            base.PrepareParamChanged += ClasseMetierAdministrerForm_PrepareParamChanged;
        }

        #endregion

        #region " événements UIForm "

        void ClasseMetierAdministrerForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // A parameter of another type arrives as null through the "as" cast, so Initialiser
            // must accept null.
            Module.Initialiser(e.Param as ParamAdministrerClasseMetierForm);
        }

        #endregion

        #region " UIFormProxyOpener "

        /// <summary>
        /// UIFormProxyOpener.
        /// </summary>
        [UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            BusinessResult businessResult = new BusinessResult();
            // Marks the module as opened by the proxy opener; the returned result carries no
            // error.
            Module.TestUiFormProxy = true;
            return businessResult;
        }

        #endregion

        #region " évènements de grilles "

        /// <summary>
        /// Permet de surcharger les touches appuyées sur la grille afin de lancer 
        /// l'éditeur modal de formule quand l'utilisateur appuie sur la touche Entré
        /// si la touche n'est pas Entré, alors l'utilisateur peut saisir la formule 
        /// dans la cellule.
        /// </summary>
        private void GrilleAvecEditeurFormule_BeginPreviewKeyDown(object sender, BeginPreviewKeyDownEventArgs e)
        {
            // Both the filtered relation grid and the tuple relation parameter grid use this
            // handler; the helper decides from the focused component and key whether the grid
            // keeps its own handling.
            e.KeepExtendedDataGridBehavior =
                EditeurFormule.GrilleAvecEditeurFormuleBeginPreviewKeyDown(BindingHelper.GetFocusComponent(), e.Key);
        }

        #endregion
    }
}

#pragma warning restore CS1591
