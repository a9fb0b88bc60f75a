using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Descriptor;
using Lanlavik.Windows.Lookups.Internal.Containers;
using Lanlavik.Windows.Lookups.Managers;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Contenu affiché à l'ouverture d'un lookup (liste déroulante ou formulaire) : il présente les éléments du module
    /// dans <see cref="DataItemsControl"/> et renvoie la sélection au <see cref="Lookup"/> qui l'a ouvert.
    /// </summary>
    public abstract class UILookupContainer : UserControl, IUILookupContainer
    {
        #region Dependency properties

        /// <summary>Identifie la propriété IsVirtualizing (virtualisation des lignes de la liste).</summary>
        public static readonly DependencyProperty IsVirtualizingProperty =
            DependencyProperty.Register("IsVirtualizing", typeof(bool), typeof(UILookupContainer), new UIPropertyMetadata(false));

        /// <summary>Identifie la propriété ResizeMode (redimensionnement de la fenêtre qui accueille le conteneur).</summary>
        public static readonly DependencyProperty ResizeModeProperty =
            DependencyProperty.Register("ResizeMode", typeof(ResizeMode), typeof(UILookupContainer), new UIPropertyMetadata(ResizeMode.CanResize));

        #endregion

        #region Propriétés

        /// <summary>
        /// Mode d'affichage du conteneur (liste déroulante ou formulaire).
        /// </summary>
        protected internal abstract LookupUIMode Mode { get; }

        /// <summary>
        /// Lookup qui a ouvert le conteneur ; null quand il est ouvert par un LookupHelper.
        /// </summary>
        public Lookup Lookup { get; set; }

        /// <summary>
        /// Gestionnaire qui affiche le conteneur.
        /// </summary>
        public LookupManagerBase Manager { get; set; }

        /// <summary>
        /// Liste des éléments du module.
        /// </summary>
        public DisplayDataItemsControl DataItemsControl { get; set; }

        /// <summary>
        /// Description du contrôle d'affichage du type de lookup.
        /// </summary>
        public ControlDescriptor Descriptor { get; set; }

        public bool IsVirtualizing
        {
            get { return (bool)GetValue(IsVirtualizingProperty); }
            set { SetValue(IsVirtualizingProperty, value); }
        }

        public ResizeMode ResizeMode
        {
            get { return (ResizeMode)GetValue(ResizeModeProperty); }
            set { SetValue(ResizeModeProperty, value); }
        }

        /// <summary>
        /// Fournisseur du gestionnaire pour les commandes du lookup : le lookup, à défaut le conteneur.
        /// </summary>
        private ILookupManagerProvider Provider
        {
            get { return Lookup != null ? (ILookupManagerProvider)Lookup : this; }
        }

        #endregion

        #region IUILookupContainer

        Lookup IUILookupContainer.Lookup
        {
            get { return Lookup; }
        }

        DisplayDataItemsControl IUILookupContainer.DisplayDataItemsControl
        {
            get { return DataItemsControl; }
        }

        bool IUILookupContainer.CloseAndCommitLookup()
        {
            return CloseAndCommitLookup();
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Valide la sélection du conteneur et le ferme si demandé.
        /// </summary>
        /// <returns>Vrai si la sélection a été validée sans erreur.</returns>
        protected internal virtual bool CloseAndCommitLookup(bool canClose = true)
        {
            return SendSelectionToLookup(canClose);
        }

        /// <summary>
        /// Envoie la sélection de la liste au gestionnaire, la valide, et ferme le conteneur si demandé.
        /// </summary>
        /// <returns>Vrai si la sélection a été validée sans erreur.</returns>
        internal virtual bool SendSelectionToLookup(bool canClose = true)
        {
            if (Manager == null)
            {
                return false;
            }
            // En sélection multiple, les clés non validées suivent les cases cochées de la liste ;
            // en sélection simple, c'est la ligne sélectionnée qui donne la clé.
            if (!Manager.IsMultiSelection && DataItemsControl != null)
            {
                object item = DataItemsControl.SelectedItem;
                if (item != null && item != CollectionView.NewItemPlaceholder)
                {
                    Manager.UncommitedSelectedKeys = Manager.InitializeSelection(new object[] { Manager.ItemToKey(item) });
                }
            }
            Manager.CanCommit = true;
            ILookupManagerProvider provider = Provider;
            Lookup.CommitSelectionCommand.Execute(provider);
            bool result = Lookup == null || Lookup.GetViolationsCount(BusinessViolationLevel.Error) == 0;
            if (canClose)
            {
                Lookup.CloseLookupCommand.Execute(provider);
            }
            return result;
        }

        /// <summary>
        /// Ferme le conteneur sans valider.
        /// </summary>
        protected internal virtual void Close()
        {
            Lookup.CloseLookupCommand.Execute(Provider);
        }

        /// <summary>
        /// Appelé par le gestionnaire à l'ouverture : la ligne de la sélection en cours devient la ligne courante.
        /// </summary>
        public virtual void OnShow()
        {
            Dispatcher.BeginInvoke(new Action(SetDataGridCurrentItem), DispatcherPriority.Loaded);
        }

        /// <summary>
        /// Appelé par le gestionnaire à la fermeture : le focus revient au lookup.
        /// </summary>
        public virtual void OnClose()
        {
            if (Lookup != null && IsKeyboardFocusWithin)
            {
                Lookup.Focus();
            }
        }

        /// <summary>
        /// Place la ligne de la première clé non validée comme ligne courante de la liste.
        /// </summary>
        protected virtual void SetDataGridCurrentItem()
        {
            if (DataItemsControl == null || Manager == null)
            {
                return;
            }
            IList keys = Manager.UncommitedSelectedKeys;
            if (keys == null || keys.Count == 0)
            {
                return;
            }
            object current = Manager.KeyToItem(keys[0]);
            if (current != null)
            {
                DataItemsControl.CurrentItem = current;
                DataItemsControl.ScrollIntoView(current);
            }
        }

        #endregion
    }
}
