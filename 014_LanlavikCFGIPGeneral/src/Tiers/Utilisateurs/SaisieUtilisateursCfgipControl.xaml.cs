/*
 * Code-behind for a user-editing control built around a tab control with three fixed tabs plus
 * tabs added at runtime. The constructor stops the user grid from taking keyboard focus and
 * watches the navigator's DataContext. The first time that context is a notifying collection, each
 * item added to it moves focus to the identification tab and its login box. Tabs can be added and
 * removed by position or by enum value.
 */
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    /// <summary>
    /// Gestion des utilisateurs CFG
    /// </summary>
    public partial class SaisieUtilisateursCfgipControl
    {
        /// <summary>
        /// Each value maps to one fixed tab item, used by the enum overload of SupprimerOnglet.
        /// </summary>
        public enum EnumOngletUtilisateur
        {
            Identification,
            AffectationRoles,
            AffectationRolesEntreprises
        }

        /// <summary>
        /// Set after the first subscription, so later DataContext changes add no second handler and
        /// a new collection is not subscribed.
        /// </summary>
        private bool _estEvtCollectionChangedCable;

        public SaisieUtilisateursCfgipControl()
        {
            InitializeComponent();

            this.xGrilleUtilisateurs.PreviewGotKeyboardFocus += GrilleUtilisateurs_PreviewGotKeyboardFocus;
            this.xNavigateur.DataContextChanged += Navigateur_DataContextChanged;
        }

        private void GrilleUtilisateurs_PreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Marking the preview event handled cancels the focus change, so the grid and its
            // cells never receive keyboard focus.
            e.Handled = true;
        }

        private void Navigateur_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A null context or an existing subscription leaves things unchanged.
            if (this.xNavigateur.DataContext == null || this._estEvtCollectionChangedCable)
                return;

            if (this.xNavigateur.DataContext is INotifyCollectionChanged observableCollection)
            {
                observableCollection.CollectionChanged += CurrentItems_CollectionChanged;
                this._estEvtCollectionChangedCable = true;
            }
        }

        private void CurrentItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                // Only additions react; removals, replacements and resets are ignored.
                case NotifyCollectionChangedAction.Add:
                    // The identification tab may have been removed by SupprimerOnglet or hidden,
                    // and then focus is left where it is.
                    if (this.xTabControl.Items.Contains(this.xTabItemIdentification) &&
                        this.xTabItemIdentification.Visibility == Visibility.Visible)
                    {
                        // The tab is focused first so its content is shown before the login box
                        // gets focus.
                        UIFocusManager.SetFocus(this.xTabItemIdentification);
                        UIFocusManager.SetFocus(this.xOngletIdentification.xTxtLogin);
                    }
                    break;
            }
        }

        /// <summary>
        /// Fonction Ajouter un onglet
        /// </summary>
        public int AjouterOnglet(string header, UIControl control)
        {
            ExtendedTabItem onglet = new ExtendedTabItem
            {
                Header = header, Content = control
            };
            // The returned index can be passed to SupprimerOnglet(int), but it shifts down when an
            // earlier tab is removed.
            return this.xTabControl.Items.Add(onglet);
        }

        /// <summary>
        /// Fonction de suppression d'un onglet
        /// </summary>
        public void SupprimerOnglet(int position)
        {
            // A position at or past the count is ignored; for example, position 3 with three tabs
            // does nothing.
            if(this.xTabControl.Items.Count > position)
            {
                this.xTabControl.Items.RemoveAt(position);
            }
        }

        /// <summary>
        /// Fonction de suppression d'un onglet
        /// </summary>
        public void SupprimerOnglet(EnumOngletUtilisateur ongletUtilisateur)
        {
            switch (ongletUtilisateur)
            {
                case EnumOngletUtilisateur.Identification:
                   // Removing this tab also turns off the focus move that follows an addition.
                   this.xTabControl.Items.Remove(this.xTabItemIdentification);
                    break;
                case EnumOngletUtilisateur.AffectationRoles:
                    this.xTabControl.Items.Remove(this.xTabItemAffectationRoles);
                    break;
                case EnumOngletUtilisateur.AffectationRolesEntreprises:
                    this.xTabControl.Items.Remove(this.xTabItemAffectationRolesEntreprises);
                    break;
            }
        }
    }
}
