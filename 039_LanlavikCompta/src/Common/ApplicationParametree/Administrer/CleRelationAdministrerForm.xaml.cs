/*
 * Code-behind for the relation-key administration form: the constructor builds the XAML
 * components, then attaches a new CleRelationAdministrerModule, which Module reads back from the
 * base InternalModule.
 */
#pragma warning disable CS1591


using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    ///     Logique d'interaction pour CleRelationAdministrerForm.xaml
    /// </summary>
    public partial class CleRelationAdministrerForm
    {
        #region " constructeur "

        private void InitializeModule()
        {
            Module = new CleRelationAdministrerModule();
        }

        /// <summary>
        /// Hides the base Module with a typed view; the getter casts InternalModule, so a module of
        /// another type stored there makes it throw.
        /// </summary>
        public new CleRelationAdministrerModule Module
        {
            get { return (CleRelationAdministrerModule)base.InternalModule; }
            set { base.InternalModule = value; }
        }

        public CleRelationAdministrerForm()
        {
            InitializeComponent();
            InitializeModule();
        }

        #endregion

    }
}

#pragma warning restore CS1591
