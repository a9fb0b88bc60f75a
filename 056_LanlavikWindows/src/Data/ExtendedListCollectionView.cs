using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.Internal;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Threading;

namespace Lanlavik.Windows.Data
{
	/// <summary>
	/// Conteneur de données qui vous permet de regrouper, trier, filtrer et naviguer dans un ensemble de données, avec en plus l'indexation différé des éléments en ajout ou en cours d'édition.
	/// </summary>
	public class ExtendedListCollectionView : ListCollectionView, IEditableCollectionView
	{
		private bool _canDeferredIndexing = ExtendedConst.DefaultCanDeferredIndexing;
		/// <summary>
		///	L'état de réindexation
		/// </summary>
		private enum ExtendedListCollectionViewStateRefreshIndexes
		{
			/// <summary>
			///	L'indexation doit être réalisée.
			/// </summary>
			MustReindexed = 0,
			/// <summary>
			///	L'indexation ne doit pas être réalisée.
			/// </summary>
			NotReindexed = 1,
		}
		private ExtendedListCollectionViewStateRefreshIndexes _stateRefreshIndexes = ExtendedListCollectionViewStateRefreshIndexes.MustReindexed;
		private bool _isInAddNew = false;
		private bool _inOKToChangeCurrent;
		private bool _isAddingDeferRefresh;
		private bool _inSorting;
		private SortDescriptionCollection _sortDescriptionsCollection;
		private int _sortDescriptionsCount = 0;
		private bool _inCommitNew;
		private bool _isRefreshOverride;
		private object _insertingNewItemInGroup;
		private int _insertingNewItemIndexInGroup;
		private bool _inCancelCurrentChanging;


		/// <summary>
		/// Initialisation d'une nouvelle instance de la classe <see cref="ExtendedListCollectionView"/>.
		/// </summary>
		/// <param name="list">Liste source.</param>
		public ExtendedListCollectionView(IList list)
			: base(list)
		{
		}

		/// <summary>
		/// Enregistre une observation pour suspendre la restructuration des données de la vue au cours du traitement des mises à jour.
		/// </summary>
		/// <returns>
		/// Disposable. Chaque appel de cette méthode doit être associé à un appel de <see cref="M:System.IDisposable.Dispose"/> , ce qui met fin à la posposition pendant les traitements.
		/// </returns>
		public override IDisposable DeferRefresh()
		{
			return base.DeferRefresh();
		}

		/// <summary>
		/// S'assure que l'on est pas en cours d'édition ou d'ajout.
		/// </summary>
		[Conditional("DEBUG")]
		private void CheckDeferRefresh()
		{
			if (this.IsEditingItem || this.IsAddingNew)
			{
				object key = null;
				object currentEditObject = this.IsAddingNew ? this.CurrentAddItem : this.CurrentEditItem;
				IEditableAdapterBase data = currentEditObject as IEditableAdapterBase;
				try
				{
					if (data != null)
					{
						key = EntityKey.GetKey(data.Entity);
					}
					else
					{
						key = EntityKey.GetKey(currentEditObject);
					}
				}
				catch
				{ //Si on a pas réussi à récupérer la clé de l'objet, 
					//on ne remonte pas les informations sur l'objet en cours d'édition.
				}
				string message = "Un objet de la collection est en ajout ou en édition, pour réaliser un DeferRefresh() vous devez mettre fin à cette modification en faisant appel selon votre fonctionnel à la méthode EndEdit() ou CancelEdit()." + Environment.NewLine + "Si vous ne trouvez pas la raison, veuillez contacter l'équipe Outils.";
				if (key != null)
				{
					object keysValues = key;
					EntityKey typedKey = key as EntityKey;
					if (typedKey != null)
					{
						keysValues = string.Empty;
						var privateFields = typedKey.GetType().GetField("_values", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(typedKey) as Dictionary<string, object>;
						foreach (var item in privateFields)
						{
							keysValues += Environment.NewLine + "- Propriété : " + item.Key + " - Valeur : " + item.Value;
						}
					}
					message += string.Format(
						CultureInfo.CurrentCulture,
						Environment.NewLine + Environment.NewLine + "[Aide au débogage]" + Environment.NewLine +
						"Type de l'objet : {0}" + Environment.NewLine +
						"Clés (EntityKey) de l'objet : {1}",
						currentEditObject.GetType().FullName,
						keysValues);
				}
			}
		}



		/// <summary>
		/// Définit ou récupère la valeur permettant de savoir si on est en train d'appeler la méthode OkToChangeCurrent.
		/// </summary>
		internal bool InOKToChangeCurrent
		{
			get { return _inOKToChangeCurrent; }
			set { _inOKToChangeCurrent = value; }
		}

		internal bool IsAddingDeferRefresh
		{
			get { return _isAddingDeferRefresh; }
			set { _isAddingDeferRefresh = value; }
		}

		/// <summary>
		/// Obtient ou définit la valeur qui indique si l'indexation doit être différée.
		/// </summary>
		public bool CanDeferredIndexing
		{
			get
			{
				return _canDeferredIndexing;
			}
			set
			{
				if (_canDeferredIndexing != value)
				{
					_canDeferredIndexing = value;
					//On doit mettre fin à l'ajout ou l'édition car la modification de cette propriété relève du paramètrage 
					// et ne doit pas se faire en cours d'alimentation ou d'édition d'un élément.
					if (!_canDeferredIndexing)
					{
						if (this.IsAddingNew)
						{
							this.CommitNew();
						}
						else if (this.IsEditingItem)
						{
							this.CommitEdit();
						}
						this.Refresh();
					}
				}
			}
		}

		/// <summary>
		/// Récupère l'état d'indexation.
		/// </summary>
		private ExtendedListCollectionViewStateRefreshIndexes StateRefreshIndexes
		{
			get
			{
				return _stateRefreshIndexes;
			}
		}

		/// <summary>
		/// Récupère si l'indexation doit être différée.
		/// </summary>
		private bool IsDeferredIndexing
		{
			get
			{
				return this.CanDeferredIndexing && this.StateRefreshIndexes == ExtendedListCollectionViewStateRefreshIndexes.NotReindexed;
			}
		}


		/// <summary>
		/// Un indicateur variable qui indique d'un objet <see cref="ExtendedListCollectionView" /> est sur un état de tri.
		/// </summary>
		public bool InSorting
		{
			get
			{
				return _inSorting;
			}
		}

		/// <summary>
		/// Obtient une collection de description de tri décrivant comment la vue est triée.
		/// </summary>
		public new SortDescriptionCollection SortDescriptions
		{
			get
			{
				// The base collection can be replaced; the handler is moved to the new collection
				// and its count recorded so rule changes stay tracked.
				SortDescriptionCollection sortDescriptionsCollection = base.SortDescriptions;
				if (sortDescriptionsCollection != _sortDescriptionsCollection)
				{
					if (_sortDescriptionsCollection != null)
					{
						((INotifyCollectionChanged)_sortDescriptionsCollection).CollectionChanged -= SortDescriptions_CollectionChanged;
					}
					_sortDescriptionsCollection = sortDescriptionsCollection;
					_sortDescriptionsCount = sortDescriptionsCollection.Count;
					if (sortDescriptionsCollection != null)
					{
						((INotifyCollectionChanged)sortDescriptionsCollection).CollectionChanged += SortDescriptions_CollectionChanged;
					}
				}
				return sortDescriptionsCollection;
			}
		}

		/// <summary>
		/// Vérifie si l'élément appartient à un groupe.
		/// </summary>
		/// <param name="item">Elément.</param>
		/// <param name="groupDescriptions">Groupe de description.</param>
		/// <param name="rootItems">Liste des éléments racine.</param>
		/// <param name="viewGroups">Groupe de vue.</param>
		/// <returns>La vérification.</returns>
		internal static bool CheckItemGroup(
			object item,
			ObservableCollection<GroupDescription> groupDescriptions,
			IList rootItems,
			out List<CollectionViewGroup> viewGroups)
		{
			viewGroups = new List<CollectionViewGroup>();
			var names = new Queue<object>(groupDescriptions.Count);
			for (int i = 0; i < groupDescriptions.Count; i++)
			{
				GroupDescription description = groupDescriptions[i];
				names.Enqueue(description.GroupNameFromItem(item, i, CultureInfo.CurrentCulture));
			}
			return CheckItemGroup(item, names, rootItems, viewGroups);
		}

		/// <summary>
		/// Vérifie si l'élément appartient à un groupe.
		/// </summary>
		/// <param name="item">Elément.</param>
		/// <param name="names">Nom du groupe.</param>
		/// <param name="items">Elément du groupe.</param>
		/// <param name="viewGroups">Groupe de vue.</param>
		/// <returns>La vérification.</returns>
		private static bool CheckItemGroup(
			object item,
			Queue<object> names,
			IList items,
			List<CollectionViewGroup> viewGroups)
		{
			// When all group names are used up, the item must be found directly in the innermost
			// group reached.
			if (names.Count == 0)
			{
				return items.Contains(item);
			}

			object name = names.Dequeue();

			for (int i = 0; i < items.Count; i++)
			{
				CollectionViewGroup group = items[i] as CollectionViewGroup;
				if (group != null && object.Equals(name, group.Name))
				{
					viewGroups.Add(group);
					return CheckItemGroup(item, names, group.Items, viewGroups);
				}

			}

			return false;
		}

		/// <summary>
		/// Récupère le groupe correspondant aux critères.
		/// </summary>
		/// <param name="criterias">Critère.</param>
		/// <param name="rootItems">Element racine.</param>
		/// <returns>Le groupe.</returns>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		internal static CollectionViewGroup GetGroupForCriterias(IEnumerable<object> criterias, IList rootItems)
		{
			var names = new Queue<object>(criterias);
			return GetGroupForCriterias(names, rootItems);
		}

		/// <summary>
		/// Récupère les groupes enfants correspondant aux critères.
		/// </summary>
		/// <param name="names">Nom du groupe.</param>
		/// <param name="items">Elément du groupe.</param>
		/// <returns>Le groupe enfant.</returns>
		private static CollectionViewGroup GetGroupForCriterias(Queue<object> names, IList items)
		{
			// criterias must not be empty; the first name is taken unconditionally.
			object name = names.Dequeue();

			for (int i = 0; i < items.Count; i++)
			{
				CollectionViewGroup group = items[i] as CollectionViewGroup;
				if (group != null && object.Equals(name, group.Name))
				{
					if (names.Count == 0)
					{
						return group;
					}
					return GetGroupForCriterias(names, group.Items);
				}
			}

			return null;
		}

		void IEditableCollectionView.CancelNew()
		{
			UIFormBase form = ValidationScopeManager.Instance.ActiveForm;
			IUIModuleSource source = this.SourceCollection as IUIModuleSource;
			Lanlavik.Data.IEditableObject editor = this.CurrentAddItem as Lanlavik.Data.IEditableObject;
			this.CancelNew();
		}

		void IEditableCollectionView.CommitNew()
		{
			if (this.IsEditingItem)
			{
				throw new InvalidOperationException("CommitNew() can not be called during an editing operation.");
			}
			this._inCommitNew = true;
			try
			{
				object currentNewItem = this.CurrentAddItem;

				if (currentNewItem != null)
				{
					// With deferred indexing the new row is placed at the current position (or at
					// the end when there is no current item) and not re-sorted; the next Refresh
					// will place it properly.
					if (this.IsDeferredIndexing)
					{
						//Insertion avant l'élément
						int position = (this.CurrentPosition != -1) ? this.CurrentPosition : this.InternalList.Count;

						//FinEdit
						System.ComponentModel.IEditableObject editableObject = currentNewItem as System.ComponentModel.IEditableObject;
						// The pending new item is cleared before EndEdit so that change
						// notifications raised by EndEdit do not see the view as still adding.
						ListCollectionViewHelper.SetNewItem(this, ListCollectionViewHelper.NoNewItem);
						if (editableObject != null)
						{
							editableObject.EndEdit();
						}
						//Insertion dans la liste si celle ci utilise le tableau local.
						if (this.UsesLocalArray)
						{
							int oldIndex = this.InternalList.IndexOf(currentNewItem);
							if (oldIndex >= 0)
							{
								this.InternalList.RemoveAt(oldIndex);
								if (oldIndex < position)
								{
									position--;
								}
							}
							this.InternalList.Insert(position, currentNewItem);
						}
						//On traite l'ajout par le Refresh.
					}
					else
					{
						this.CommitNew();
					}
				}
			}
			finally
			{
				this._inCommitNew = false;
			}
		}

		/// <summary>
		/// Demande à une collection de passer un élément en mode d'édition.
		/// </summary>
		/// <param name="item">Elément.</param>
		void IEditableCollectionView.EditItem(object item)
		{
			this.EditItem(item);
			Lanlavik.Data.IEditableObject editableObject = item as Lanlavik.Data.IEditableObject;
			if (editableObject == null || !editableObject.IsEditing)
			{
				// If the item did not really enter edit mode, the edit is cancelled after loading
				// completes, leaving no dangling edit on the view; an item that the view cannot
				// cancel (no editable object) keeps its edit.
				this.Dispatcher.BeginInvoke((Action)(() =>
				{
					if (this.IsEditingItem)
					{
						editableObject = item as Lanlavik.Data.IEditableObject;
						if (editableObject == null || !editableObject.IsEditing)
						{
							if (this.IsEditingItem)
							{
								if (this.CanCancelEdit)
								{
									this.CancelEdit();
								}
							}
							else if (this.IsAddingNew)
							{
								this.CancelNew();
							}
						}
					}

				}), DispatcherPriority.Loaded);
			}
		}

		void IEditableCollectionView.CommitEdit()
		{
			if (this.IsAddingNew)
			{
				throw new InvalidOperationException("CommitEdit() can not be called during an adding operation.");
			}
			object currentEditedItem = this.CurrentEditItem;
			if (currentEditedItem != null)
			{
				Lanlavik.Data.IEditableObject editableObject = this.CurrentEditItem as Lanlavik.Data.IEditableObject;
				//Récupération du forms et validation de celui ci
				if (editableObject != null && editableObject.IsEditing)
				{
					//On valide les attributs de l'objet en cours d'édition.
					if (!editableObject.Validate(Thread.CurrentThread.CurrentCulture))
					{
						throw new ValidationViewException();
					}
				}
				// An edited row that still belongs to the same group is ended in place without
				// re-sorting, so a grouped row does not move when its edit is committed.
				bool deferredItem = this.IsDeferredIndexing;
				if (!deferredItem)
				{
					// This check applies only when grouping without an active comparer and outside
					// an add; otherwise the base CommitEdit re-sorts the row.
					if (this.IsGrouping && this.ActiveComparer == null && !this.IsAddingNew)
					{
						if (this.IsEditingItem)
						{
							List<CollectionViewGroup> viewGroups;
							if (ExtendedListCollectionView.CheckItemGroup(this.CurrentEditItem, this.GroupDescriptions, this.Groups, out viewGroups))
							{
								deferredItem = true;
							}
						}
					}
				}
				if (deferredItem)
				{
					System.ComponentModel.IEditableObject itemEdit = this.CurrentEditItem as System.ComponentModel.IEditableObject;
					if (itemEdit != null)
					{
						itemEdit.EndEdit();
					}
					ListCollectionViewHelper.SetEditItem(this, null);
				}
				else
				{
					this.CommitEdit();
				}
			}
		}
		private void InvalidateSortCache()
		{
			if (CustomSort != null)
			{
				var field = CustomSort as SortFieldComparer;
				if (field != null)
				{
					field.Invalidate();
				}
			}
		}
		internal void InvalidateSortCache(Object item)
		{
			if (CustomSort != null)
			{
				var field = CustomSort as SortFieldComparer;
				if (field != null)
				{
					field.Invalidate(item);
				}
			}
		}

		/// <summary>
		/// Ajoute un nouvel élément à la collection.
		/// </summary>
		/// <returns>L'objet créé et ajouté à la collection.</returns>
		public object AddNew()
		{
			try
			{
				if (this.IsRefreshDeferred)
				{
					throw new InvalidOperationException("NoCheckOrChangeWhenDeferred");
				}
				//Cf. #16852 les 2 lignes ne sont pas consécutive, il semble qu'un autre événement (de focus) fasse que le IsEditingItem ne survive pas à un EndEdit
				System.ComponentModel.IEditableObject currentEditedItem = null;
				// The pending edit or add is ended before the base AddNew, which would otherwise
				// commit it itself.
				if (this.IsEditingItem)
				{
					currentEditedItem = this.CurrentEditItem as System.ComponentModel.IEditableObject;
				}
				else if (this.IsAddingNew)
				{
					currentEditedItem = this.CurrentAddItem as System.ComponentModel.IEditableObject;
				}
				if (currentEditedItem != null)
				{
					currentEditedItem.EndEdit();
				}
				object value = null;
				try
				{
					this._isInAddNew = true;
					try
					{
						value = base.AddNew();
					}
					finally
					{
						this._isInAddNew = false;
					}
				}
				finally
				{
					// Runs even if the base AddNew throws; value is then null and nothing is
					// enabled.
					this.AfterAddNew(value, ListViewAddState.Standard);
					var addNewItem = value as OwnedEditableObjectBase;
					// An owned row that ended up with no owner was not kept in the source, so no
					// item is returned.
					if (addNewItem != null && addNewItem.Owner == null) value = null;
				}
				return value;
			}
			catch (ValidationViewException)
			{
				// Utilisation de l'AddNew comme simple paramétrage du New (et pas une ouverture de formulaire) pour les dialogues de recherche
				return null;
			}
		}

		/// <summary> 
		/// Handle the entities before an AddNew
		/// </summary> 
		internal void BeforeAddNew(Object value, ListViewAddState addState)
		{
			if (addState != ListViewAddState.BatchInsert)
			{
				IBeginEditController beginEdit = value as IBeginEditController;
				if (beginEdit != null)
				{
					beginEdit.DisableBeginEdit();
				}
			}
		}

		/// <summary>
		/// Handle the entities after an AddNew
		/// </summary>
		internal void AfterAddNew(Object value, ListViewAddState addState)
		{
			if (!_isInAddNew)
			{
				if (addState != ListViewAddState.BatchInsert)
				{
					bool containsValue = CheckIfSourceCollectionContainsValue(value);
					if (containsValue)
					{
						IBeginEditController beginEdit = value as IBeginEditController;
						if (beginEdit != null)
						{
							beginEdit.EnableBeginEdit();
						}
					}
				}
			}
		}

		/// <summary>  
		/// Check that the value was added to the catalog collection  
		/// </summary> 
		private bool CheckIfSourceCollectionContainsValue(Object value)
		{
			if (value == null) return false;

			IOwnedBindableObjectBase bindable = value as IOwnedBindableObjectBase;
			if (bindable != null)
			{
				// An owned object counts as contained only when its owner is this view's source
				// collection.
				return bindable.Owner != null && Object.Equals(bindable.Owner, this.SourceCollection);
			}
			else
			{
				//Pas de bindable on envoie sur l'egalite de reference (Task 14425)
				IList list = (IList)this.SourceCollection;
				return list.Contains(value);
			}
		}

		/// <summary>
		/// Actualise la vue.
		/// </summary>
		protected override void RefreshOverride()
		{
			if (this.IsDeferredRefreshSourceCollection)
			{
				return;
			}
			//Protection si le SortDescriptions a changé.
			if (this.SortDescriptions.Count != this._sortDescriptionsCount)
			{
				return;
			}
			this._isRefreshOverride = true;
			try
			{
				if (this.CustomSort == null &&
					(this.SortDescriptions.Count > 0
					|| this.GroupDescriptions.Count > 0))
				{
					// A custom comparer is always installed when sorting or grouping is active, so
					// that BeforeCompare can hold back reordering of inserted and added rows.
					this.SetCustomSort(new ExtendedSortFieldComparer(this, CultureInfo.CurrentCulture));
				}
				// The grouping flag of the base view is reset through reflection before the base
				// refresh rebuilds groups from scratch.
				this.SetIsGrouping(false);
				base.RefreshOverride();
			}
			finally
			{
				this._isRefreshOverride = false;
				// After any refresh the view switches to not reindexing, which is what turns on
				// deferred indexing until the next Refresh or comparer change.
				this._stateRefreshIndexes = ExtendedListCollectionViewStateRefreshIndexes.NotReindexed;
			}
		}

		/// <summary>
		/// Récupère si le RefreshSource est en cours.
		/// </summary>
		private bool IsDeferredRefreshSourceCollection
		{
			get
			{
				OwnedEditableObjectBase ownedEditableObjectBase = this.SourceCollection as OwnedEditableObjectBase;
				return ownedEditableObjectBase != null && ownedEditableObjectBase.IsDeferredRefresh;
			}
		}

		/// <summary>
		/// Actualise la vue.
		/// </summary>
		public override void Refresh()
		{
			if (this.IsDeferredRefreshSourceCollection)
			{
				return;
			}
			this._stateRefreshIndexes = ExtendedListCollectionViewStateRefreshIndexes.MustReindexed;
			base.Refresh();
			this.IsAddingDeferRefresh = false;
		}
		protected override void ProcessCollectionChanged(NotifyCollectionChangedEventArgs args)
		{
			// Adds raised by CommitNew are left to the base view, since that row was already
			// inserted into the local array.
			if (args.Action == NotifyCollectionChangedAction.Add && !this._inCommitNew)
			{
				// Comprendre le rajout a chaud dans ListCollectionView.
				int newIndex = args.NewStartingIndex;
				Object addingItem = args.NewItems[0];
				if (this.UsesLocalArray)
				{
					int list_Count = this.InternalList.Count;
					// An add in the middle of the list is treated as an insertion between existing
					// rows, taking its group values from the row it is placed before.
					if (newIndex < list_Count)
					{
						// C'est la peut etre un cas unique !
						// Cas d'un rajout dans le cas de Tabl  (affichage qui saute car le ItemsControle
						// utilise son propre tableau depuis WPF HB 3.5.
						this.InsertNewItem(args, newIndex, addingItem);
						return;
					}
					else if (this.IsGrouping)
					{
						// The first row added to an empty grouped view (or one holding only the
						// new-item placeholder) is taken as the pending new item so grouping
						// starts from it.
						if (this.Count == 0 || (this.Count == 1 && this.Contains(CollectionView.NewItemPlaceholder)))
						{
							this.AddFirstItemWhileRegrouping(args);
							return;
						}
					}
				}
			}
			base.ProcessCollectionChanged(args);
			if (args.Action == NotifyCollectionChangedAction.Remove)
			{
				// After a removal the current item can fall on the placeholder; it is moved back
				// to the last real row once pending work has run, and checked again then because
				// the state may have changed.
				if (this.CurrentItem == CollectionView.NewItemPlaceholder && this.Count > 0)
				{
					Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
					{
						if (this.CurrentItem == CollectionView.NewItemPlaceholder && this.Count > 0)
						{
							this.MoveCurrentToLast();
						}
					}), DispatcherPriority.Normal);
				}
			}
		}

		/// <summary>
		/// Le tableau est utilisé.
		/// </summary>
		internal bool UsesLocalArrayInternal
		{
			get { return this.UsesLocalArray; }
		}

		private void AddFirstItemWhileRegrouping(NotifyCollectionChangedEventArgs args)
		{
			ListCollectionViewHelper.SetNewItem(this, args.NewItems[0]);
			ListCollectionViewHelper.SetNewItemIndex(this, args.NewStartingIndex);
			ListCollectionViewHelper.ProcessCollectionChangedWithAdjustedIndex(this, args, -1, 0);
		}

		/// <summary>
		/// Insertion d'un nouvel élément dans la liste.
		/// </summary>
		/// <param name="args">Argument.</param>
		/// <param name="addingIndex">Index.</param>
		/// <param name="addingItem">Elément.</param>
		private void InsertNewItem(NotifyCollectionChangedEventArgs args, int addingIndex, Object addingItem)
		{
			if (this.IsGrouping)
			{
				//Copie de la valeur des groupes sur le nouvel élément.
				var itemToCopy = this.GetItemAt(addingIndex);
				foreach (var item in this.GroupDescriptions)
				{
					var itemPropertyGroup = item as PropertyGroupDescription;
					if (itemPropertyGroup != null)
					{
						CopyValueOfGroup(addingItem, itemToCopy, itemPropertyGroup.PropertyName);
					}
				}
			}
			if (this.IsGrouping)
			{
				// These fields are read by BeforeCompare during the adjusted processing and must
				// be reset afterwards even if processing throws.
				this._insertingNewItemIndexInGroup = addingIndex;
				this._insertingNewItemInGroup = addingItem;
			}
			try
			{
				ListCollectionViewHelper.ProcessCollectionChangedWithAdjustedIndex(this, args, -1, addingIndex);
			}
			finally
			{
				if (this.IsGrouping)
				{
					this._insertingNewItemIndexInGroup = -1;
					this._insertingNewItemInGroup = null;
				}
			}
		}

		private static void CopyValueOfGroup(Object newItem, Object itemToCopy, string propertyName)
		{
			object newObjectSource, oldObjectSource;
			//On récupère les propriétés désirées.
			object[] indexes;
			PropertyDescriptor property;
			if (Reflection.PropertyUtils.TryGetPropertyDescriptor(itemToCopy, propertyName, out property,
										out oldObjectSource, out indexes))
			{
				if (Reflection.PropertyUtils.TryGetPropertyDescriptor(newItem, propertyName, out property,
										 out newObjectSource, out indexes))
				{
					if (!property.IsReadOnly)
					{
						var valueToCopy = property.GetValue(oldObjectSource);
						//#16964 le read only ignor ou l'instance.
						// Si en plus el {0} et g&le et l'objet reste, alors le write ne marche plus
						var newItem2Adapter = newObjectSource as IEditableAdapter;
						// For an adapter wrapping an entity, the value is written to the entity
						// property of the same name when one exists, and the adapter property is
						// not written.
						if (newItem2Adapter != null && ((IEditableAdapterBase)newItem2Adapter).Entity != null)
						{
							PropertyDescriptor entityProperty;
							object newObjectEntitySource;
							if (Reflection.PropertyUtils.TryGetPropertyDescriptor(((IEditableAdapterBase)newItem2Adapter).Entity, property.Name, out entityProperty,
															  out newObjectEntitySource, out indexes))
							{
								entityProperty.SetValue(newObjectEntitySource, valueToCopy);
								return;
							}
						}
						property.SetValue(newObjectSource, valueToCopy);
					}
				}
			}
		}
		protected override void OnCurrentChanging(CurrentChangingEventArgs args)
		{
			// Once a current change has been cancelled, later changing events are cancelled too
			// until ReSync runs at idle priority and clears the flag.
			if (!_inCancelCurrentChanging)
			{
				base.OnCurrentChanging(args);
				_inCancelCurrentChanging = args.Cancel;
				if (args.Cancel)
				{
					ReSync();
				}
			}
			else
			{
				if (args.IsCancelable)
				{
					args.Cancel = _inCancelCurrentChanging;
				}
			}
		}
		private Boolean IsCurrentInView
		{
			get { return 0 <= CurrentPosition && CurrentPosition < base.InternalCount; }
		}

		protected override void OnCurrentChanged()
		{
			base.OnCurrentChanged();
			InvalidateSortCache();
		}

		public override bool MoveCurrentTo(object item)
		{
			if (this.IsDeferredIndexing && !this.IsRefreshDeferred)
			{
				// In deferred mode the item may not be at its sorted index, so the move is done by
				// its position in the view; asking for the current item or the placeholder reports
				// only whether current is inside the view.
				if ((object.Equals(this.CurrentItem, item) || object.Equals(CollectionView.NewItemPlaceholder, item))
					&& (item != null || this.IsCurrentInView))
				{
					return this.IsCurrentInView;

				}
				int index = this.IndexOf(item);
				return MoveCurrentToPosition(index);
			}
			else
				return base.MoveCurrentTo(item);
		}

		#region IComparer Sort Implementation

		private Dictionary<SortDescription, IComparer> _sortDescriptionsComparer;

		internal void SortDescriptionsRegister(SortDescription sortDescription, IComparer comparer)
		{
			if (comparer == null)
			{
				throw new ArgumentNullException("comparer");
			}
			if (!this.SortDescriptions.Contains(sortDescription))
			{
				throw new ArgumentException("The sortDescription is not in SortDescriptions.", "sortDescription");
			}
			if (this._sortDescriptionsComparer == null)
			{
				this._sortDescriptionsComparer = new Dictionary<SortDescription, IComparer>();
			}

			// A sort rule can carry only one comparer; a second registration for the same rule is
			// ignored. Dropping the current custom sort makes the next refresh rebuild a comparer
			// that sees the new one.
			if (!this._sortDescriptionsComparer.ContainsKey(sortDescription))
			{
				this._sortDescriptionsComparer.Add(sortDescription, comparer);
				if (this.CustomSort != null)
				{
					this.SetCustomSort(null);
				}
			}
		}

		private void SortDescriptionsUnregister(SortDescription sortDescription)
		{
			if (this._sortDescriptionsComparer != null)
			{
				this._sortDescriptionsComparer.Remove(sortDescription);
			}
		}

		private void ClearSortDescriptionsProvider()
		{
			if (this._sortDescriptionsComparer != null)
			{
				if (this.SortDescriptions.Count == 0)
				{
					this._sortDescriptionsComparer.Clear();
				}
				else
				{
					// Comparers are kept only for sort rules still present; the dictionary is set
					// back to null when empty.
					HashSet<SortDescription> keysToRemove = new HashSet<SortDescription>();
					foreach (var item in this._sortDescriptionsComparer.Keys)
					{
						if (!this.SortDescriptions.Contains(item))
						{
							keysToRemove.Add(item);
						}
					}
					foreach (var item in keysToRemove)
					{
						this._sortDescriptionsComparer.Remove(item);
					}
				}
				if (this._sortDescriptionsComparer.Count == 0)
				{
					this._sortDescriptionsComparer = null;
				}
			}
		}

		internal IComparer GetSortDescriptionComparer(SortDescription sortDescription)
		{
			if (!this.SortDescriptions.Contains(sortDescription))
			{
				throw new NotSupportedException();
			}

			IComparer comparer = null;
			if (this._sortDescriptionsComparer != null)
			{
				this._sortDescriptionsComparer.TryGetValue(sortDescription, out comparer);
			}

			return comparer;
		}

		#endregion //IComparer Sort Implementation

		internal bool OKToChangeCurrentInternal()
		{
			this.InOKToChangeCurrent = true;
			try
			{
				return base.OKToChangeCurrent();
			}
			finally
			{
				this.InOKToChangeCurrent = false;
			}
		}

		public void ReSync()
		{
			Dispatcher.BeginInvoke((Action)(() =>
			{
				this.OnCurrentChanged();
				_inCancelCurrentChanging = false;
			}), DispatcherPriority.ApplicationIdle);
		}

		#region Reflector Implementation
		private static FieldInfo _fiIsGrouping;

		private void SetIsGrouping(bool isGrouping)
		{
			if (_fiIsGrouping == null)
			{
				_fiIsGrouping = typeof(ListCollectionView).GetField("_isGrouping", BindingFlags.NonPublic | BindingFlags.Instance);
			}
			_fiIsGrouping.SetValue(this, isGrouping);
		}

		private static FieldInfo _fiCustomSort;

		private void SetCustomSort(IComparer comparer)
		{
			if (this.CustomSort != comparer)
			{
				if (_fiCustomSort == null)
				{
					_fiCustomSort = typeof(ListCollectionView).GetField("_customSort", BindingFlags.NonPublic | BindingFlags.Instance);
				}
				if (this.CustomSort != null)
				{
					ExtendedSortFieldComparer sortFieldComparer = (ExtendedSortFieldComparer)this.CustomSort;
					if (sortFieldComparer != null)
					{
						sortFieldComparer.BeforeCompare -= BeforeCompare;
					}
				}
				_fiCustomSort.SetValue(this, comparer);
				if (this.CustomSort != null)
				{
					ExtendedSortFieldComparer sortFieldComparer = (ExtendedSortFieldComparer)this.CustomSort;
					if (sortFieldComparer != null)
					{
						sortFieldComparer.BeforeCompare += BeforeCompare;
					}
				}
				else
				{
					this._stateRefreshIndexes = ExtendedListCollectionViewStateRefreshIndexes.MustReindexed;
				}

				// Inside RefreshOverride the refresh is already running, so it is not started
				// again.
				if (!this._isRefreshOverride)
				{
					this.RefreshOrDefer();
				}
			}
		}

		/// <summary>
		/// Ordre des éléments gérés.
		/// </summary>
		/// <param name="sender">Envoyeur.</param>
		/// <param name="e">Argument.</param>
		private void BeforeCompare(object sender, ExtendedSortFieldComparerEventArgs e)
		{
			// While a row is being inserted inside a group, it is ordered only against its
			// neighbours by its insert index: -1 puts it before any row at or after that index, 1
			// after the rest. Example: inserted at 4, compared with the row at 6 gives -1, with
			// the row at 2 gives 1.
			if (this._insertingNewItemInGroup != null)
			{
				if (this._insertingNewItemInGroup.Equals(e.ItemA))
				{
					int index = this._insertingNewItemIndexInGroup;
					object item = e.ItemB;
					int newItemIndex = this.IndexOf(item);
					//Si on a pas encore d'index on retourne -1 pour indiquer 
					//que c'est moins important que le reste ( on le mettra sur la première position du groupe)
					if (index <= newItemIndex)
					{
						e.Result = -1;
					}
					//On a un réel index on peut indiquer directe qu'il est supérieur
					else
					{
						e.Result = 1;
					}
				}
			}
			else if (this.CanDeferredIndexing && this.IsAddingDeferRefresh)
			{
				var itemANew = e.ItemA as IUpdatableObject;
				var itemBNew = e.ItemB as IUpdatableObject;
				bool bellaTroNew = itemANew != null && itemANew.IsAdded;
				bool isBNew = itemBNew != null && itemBNew.IsAdded;
				if (bellaTroNew || isBNew)
				{
					if (bellaTroNew && isBNew)
					{
						var elementList = this.SourceCollection as IList;
						if (elementList != null)
						{
							var indexA = elementList.IndexOf(e.ItemA);
							var indexB = elementList.IndexOf(e.ItemB);
							if (indexA < indexB)
							{
								e.Result = (sbyte)-1;
							}
							else if (indexA > indexB)
							{
								e.Result = (sbyte)1;
							}
							else
							{
								e.Result = (sbyte)0;
							}
						}
					}
					else
					{
						if (bellaTroNew)
						{
							e.Result = (sbyte)1;
						}
						else
						{
							e.Result = (sbyte)-1;
						}
					}
				}
			}
		}


		#endregion//Reflector Implementation

		/// <summary>
		/// Mêthode permettant de gérer la collection pour le tri.
		/// </summary>
		private void SortDescriptions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			this._inSorting = true;
			try
			{
				SortDescriptionCollection source = (SortDescriptionCollection)sender;
				switch (e.Action)
				{
					case NotifyCollectionChangedAction.Add:
						if (e.NewItems.Count > 0)
						{
							//Remplace le tri si il ne contient pas déjà on envoie dans le SourceCollection et pas dans le sortDescription (piege)
							foreach (SortDescription item in e.NewItems)
							{
								int indexOf = -1;
								for (int i = 0; i < source.Count; i++)
								{
									if (string.Compare(source[i].PropertyName, item.PropertyName, StringComparison.Ordinal) == 0)
									{
										indexOf = i;
										break;
									}
								}
								if (indexOf >= 0 && source[indexOf] != item)
								{
									using (this.DeferRefresh())
									{
										source.RemoveAt(indexOf);
									}
								}
							}
						}
						break;
					case NotifyCollectionChangedAction.Remove:
						for (int i = 0; i < e.OldItems.Count; i++)
						{
							this.SortDescriptionsUnregister((SortDescription)e.OldItems[i]);
						}
						break;
					case NotifyCollectionChangedAction.Reset:
						if (source.Count == 0)
						{
							this.ClearSortDescriptionsProvider();
						}
						break;
				}
				// Every change of sort rules drops the comparer and forces reindexing, and the
				// recorded count is updated before the refresh so RefreshOverride does not skip
				// it.
				this.SetCustomSort(null);
				this._sortDescriptionsCount = source.Count;
				this.RefreshOrDefer();
			}
			finally
			{
				this._inSorting = false;
			}
		}
	}
}
