#region Using Directives
using System;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

using Lanlavik.Compta;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.Common.Contextes;
using System.Windows;
#endregion Using Directives

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Logique d'interaction pour ParamBrancheProgTravailForm.xaml
    /// </summary>
    // ReSharper disable once RedundantExtendsListEntry
    public partial class ParamBrancheProgTravailForm : ContexteFormBase
    {
        /// <summary>
        ///     Initialises le module
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<ParamBrancheProgTravailModule>();
        }

        #region Propriétés

        /// <summary>
        ///     Récupère le module interne fortement typé.
        /// </summary>
        /// <value>Le module interne fortement typé.</value>
        public new ParamBrancheProgTravailModule Module
        {
            get
            {
                return (ParamBrancheProgTravailModule) InternalModule;
            }
            set
            {
                InternalModule = value;
            }
        }

        #endregion Propriétés

        #region Construction

        /// <summary>
        ///     Crée une nouvelle instance de <see cref="ParamBrancheProgTravailForm" />.
        /// </summary>
        public ParamBrancheProgTravailForm()
        {
            this.InitializeComponent();
            this.InitializeModule();
            BindingHelperCO.DesactiverKeyBindingF5Outils(InputBindings);

            // This notifier is how the form is asked to close and open the programme settings.
            this.Module.InstanceFor<UINotifier<EventArgs>>(OuvertureParamProgTravailUINotifier.OuvertureParametrageNotifierDescription).Notified += ParamBrancheProgTravailFormNotified;

            Module.MiseAJourBranches += Module_MiseAJourBranches;
        }

        /// <summary>
        /// Met à jour les branches
        /// </summary>
        private void Module_MiseAJourBranches(object sender, MajBrancheProgTrvEventArgs e)
        {
            // This BeginInit/EndInit pair has nothing between the calls. It is only there to make
            // the tree go through its init cycle after the branches change.
            this.x_iExtendedTreeView_1.BeginInit();
            this.x_iExtendedTreeView_1.EndInit();

            if (e.MajBrancheSelectionnee)
            {
                // The selection is restored only when the event asks for it. The default false
                // leaves the current selection alone.
                this.x_iExtendedTreeView_1.SelectedItem = Module.BrancheSelectionnee;
            }
                
        }


        /// <summary>
        /// Permet de fermer la fenêtre
        /// </summary>
        public void ParamBrancheProgTravailFormNotified(object sender, EventArgs e)
        {
            //On controle si on peut fermer le contexte, on ne peut pas fermer alors que l'on est en mode édition

            if (this.Close())
            {
                // The handler is detached only after Close() succeeds. If closing is refused, for
                // example while editing, the form keeps listening for the next request.
                this.Module.InstanceFor<UINotifier<EventArgs>>(OuvertureParamProgTravailUINotifier.OuvertureParametrageNotifierDescription).Notified -= ParamBrancheProgTravailFormNotified;

                // The settings screen is reopened on the programme this form was working on.
                ContexteParamBrancheProgTrv oContexte = new ContexteParamBrancheProgTrv(Module.ProgrammeCourant);

                ParamProgTravailFormProxy.Instance.Show(oContexte);
            }
        }

        #endregion Construction

        /// <summary>
        /// Fixe la hauteur de l'arbre des branches
        /// </summary>
        private void FixerHauteurArbreDesBranches()
        {
            // The tree gets whatever height is left in the grid after the toolbar row, the group
            // box, and every margin and padding in between are taken off. For example, a 600 grid
            // with a 30 row and a 120 group box and no margins leaves 450. The result is clamped at zero,
            // so a small window cannot give a negative height.
            this.x_iExtendedTreeView_1.MinHeight = Math.Max(0, x_Grid_1.ActualHeight - x_StackPanel_3.ActualHeight - x_StackPanel_3.Margin.Bottom - 
                x_StackPanel_3.Margin.Top - this.x_iExtendedGroupBox_1.ActualHeight - 
                this.x_iExtendedGroupBox_1.Margin.Top - this.x_iExtendedGroupBox_1.Margin.Bottom - 
                this.x_iExtendedTreeView_1.Margin.Top - this.x_iExtendedTreeView_1.Margin.Bottom - 
                this.x_iExtendedTreeView_1.Padding.Top - this.x_iExtendedTreeView_1.Padding.Bottom-
                x_DockPanel_1.Margin.Top - x_DockPanel_1.Margin.Bottom-
                x_StackPanel_2.Margin.Top - x_StackPanel_2.Margin.Bottom);

            // Min and max are set to the same value so the tree keeps exactly this height and
            // scrolls inside it, instead of growing with its content inside the outer StackPanel.
            this.x_iExtendedTreeView_1.MaxHeight = this.x_iExtendedTreeView_1.MinHeight;
        }

        private void ContexteFormBase_Loaded(object sender, RoutedEventArgs e)
        {
            // The ActualHeight values are only meaningful once layout has run, so the first sizing
            // waits for Loaded.
            FixerHauteurArbreDesBranches();
        }

        private void ContexteFormBase_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // This runs again on every resize, because the height comes from ActualHeight values
            // that change with the window.
            FixerHauteurArbreDesBranches();
        }
    }

    /// <summary>
    ///     Fournit les données associées à l'événement <c>MajBrancheProgTrvEventArgs</c>.
    /// </summary>
    public class MajBrancheProgTrvEventArgs : EventArgs
    {
        #region Construction
        /// <summary>
        ///     Crée une nouvelle instance de <see cref="MajBrancheProgTrvEventArgs" />.
        /// </summary>
        public MajBrancheProgTrvEventArgs()
        {
            this.MajBrancheSelectionnee = false;
        }
        #endregion Construction

        #region Propriétés
        /// <summary>
        ///     Récupère ou définit la valeur qui indique si la branche sélectionnée doit être mise à jour
        /// </summary>
        /// <value>True si la branche sélectionnée doit être mise à jour, False dans le cas contraire.</value>
        /// <version>1.20.8</version>
        public bool MajBrancheSelectionnee { get; set; }
        #endregion Propriétés
    }
}
