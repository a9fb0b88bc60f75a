/*
 * Code-behind for a non-scrolling form whose logic lives in a SaisieParametrageGedModule. The
 * constructor loads the XAML, creates the module through UIModuleFactory, then subscribes three
 * grids to PreviousDataValueCopying. All three handlers only set Handled to false.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ComponentModel;



namespace Lanlavik.Compta.Common.Ged
{
    /// <summary>
    /// Logique d'interaction pour SaisieParametrageGedForm.xaml
    /// </summary>
    public partial class SaisieParametrageGedForm : UIForm
    {
        #region Propriétés

        /// <summary>
        /// Returning false turns off the scrolling that UIForm would otherwise use by default.
        /// </summary>
        public override bool IsScrollableDefault
        {
            get { return false; }
        }

        /// <summary>
        /// The getter casts InternalModule, so it throws if another module type was stored there.
        /// </summary>
        public SaisieParametrageGedModule Module
        {
            get { return (SaisieParametrageGedModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }
        #endregion


        public SaisieParametrageGedForm()
        {
            // Must run first, because the xGridTypeEtat, xGridEtat and xGridPlaquette fields used
            // below are set up by the XAML loading.
            this.InitializeComponent();

            InitializeModule();
            
            xGridTypeEtat.PreviousDataValueCopying += new EventHandler<PreviousDataValueCopyingEventArgs>(xGridTypeEtat_PreviousDataValueCopying);
            xGridEtat.PreviousDataValueCopying += new EventHandler<PreviousDataValueCopyingEventArgs>(xGridEtat_PreviousDataValueCopying);
            xGridPlaquette.PreviousDataValueCopying += new EventHandler<PreviousDataValueCopyingEventArgs>(xGridPlaquette_PreviousDataValueCopying);
        }

        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<SaisieParametrageGedModule>();
        }

        /// <summary>
        /// Setting Handled to false keeps the grid's copy request unhandled; the other two handlers
        /// do the same for their grids.
        /// </summary>
        void xGridPlaquette_PreviousDataValueCopying(object sender, PreviousDataValueCopyingEventArgs e)
        {
            e.Handled = false;
        }

        void xGridTypeEtat_PreviousDataValueCopying(object sender, PreviousDataValueCopyingEventArgs e)
        {
            e.Handled = false;
        }

        void xGridEtat_PreviousDataValueCopying(object sender, PreviousDataValueCopyingEventArgs e)
        {
            e.Handled = false;
        }
    }
}
