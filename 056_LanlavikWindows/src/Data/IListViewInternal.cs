using System;
using System.Collections.Generic;
using System.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Totalization;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Partie interne d'une liste de vues, utilisée par les grilles, les groupes et les collections
    /// d'entités.
    /// </summary>
    internal interface IListViewInternal : IListView, INotifyPropertyChanged
    {
        /// <summary>
        /// Vue de collection sous-jacente.
        /// </summary>
        ExtendedListCollectionView InnerListCollectionView { get; }

        /// <summary>
        /// Indique si la liste a des totaux.
        /// </summary>
        bool HasDataTotal { get; }

        /// <summary>
        /// Indique si la liste a des totaux des éléments sélectionnés.
        /// </summary>
        bool HasDataTotalSelectedItems { get; }

        /// <summary>
        /// Totaux des éléments sélectionnés.
        /// </summary>
        ListViewSelectedItemsDataTotal DataTotalSelectedItems { get; }

        /// <summary>
        /// Indique si la liste est créée.
        /// </summary>
        bool IsCreated { get; }

        /// <summary>
        /// Indique si la liste porte des modifications.
        /// </summary>
        bool IsModified { get; }

        /// <summary>
        /// Indique si un élément est en cours d'ajout.
        /// </summary>
        bool IsAddingNew { get; }

        /// <summary>
        /// Indique si la sélection est en cours de mise à jour.
        /// </summary>
        bool UpdatingSelection { get; }

        /// <summary>
        /// Élément courant.
        /// </summary>
        IEntityViewBase CurrentItem { get; }

        /// <summary>
        /// Position de l'élément courant.
        /// </summary>
        int CurrentPosition { get; }

        /// <summary>
        /// Éléments sélectionnés sur lesquels portent les opérations.
        /// </summary>
        List<IEntityViewBase> SelectedItemsForOperations { get; }

        /// <summary>
        /// Nombre d'éléments sélectionnés.
        /// </summary>
        int SelectedItemsCount { get; }

        /// <summary>
        /// Descriptions du tri.
        /// </summary>
        SortDescriptionCollection SortDescriptions { get; }

        /// <summary>
        /// Propriétaire de la liste.
        /// </summary>
        OwnedBindableObjectBase Owner { get; }

        /// <summary>
        /// Nom de la propriété du propriétaire qui porte la liste.
        /// </summary>
        string OwnerPropertyName { get; }

        /// <summary>
        /// Se produit quand un groupe de la liste est modifié.
        /// </summary>
        event EventHandler<ListViewGroupModifiedEventArgs> ListViewGroupModified;

        /// <summary>
        /// Indique si l'élément est sélectionné.
        /// </summary>
        bool GetItemIsSelected(object item);

        /// <summary>
        /// Sélectionne ou désélectionne l'élément.
        /// </summary>
        void SetItemIsSelected(object item, bool value);

        /// <summary>
        /// Diffère la sélection des éléments tant que les éléments sélectionnés sont gérés.
        /// </summary>
        void DeferItemSelectionWithIsManageSelectedItems(bool isActive);

        /// <summary>
        /// Message demandé avant l'annulation des modifications.
        /// </summary>
        string OnRequestCancelMessage();

        /// <summary>
        /// Place l'élément courant à la position donnée.
        /// </summary>
        bool MoveCurrentToPosition(int position);

        /// <summary>
        /// Diffère le rafraîchissement de la liste jusqu'à la libération de l'objet retourné.
        /// </summary>
        IDisposable DeferRefresh();

        /// <summary>
        /// Rafraîchit la liste.
        /// </summary>
        void Refresh();
    }
}
