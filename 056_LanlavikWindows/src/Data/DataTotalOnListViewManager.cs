using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Data;
using Lanlavik.Data;
using Lanlavik.Data.MetaData;
using Lanlavik.Data.Totalization;
using Lanlavik.Data.Totalization.Internal;
using Lanlavik.Reflection;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Permet gérer les dataTotal encapsulés dans une ListView
    /// </summary>
    /// <typeparam name="TEntityView">Type des vues de la liste</typeparam>
    internal class DataTotalOnListViewManager<TEntityView> where TEntityView : class
    {
        #region DataTotalDataPropertyStrategy

        /// <summary>
        /// Classe permettant d'adapter la lecture de la valeur d'une propriété de données de la collection des totaux.
        /// </summary>
        private interface IPropertyReadingStrategy
        {
            /// <summary>
            /// Indique si la propriété de données enveloppée est supportée par le(s) totaux de la liste.
            /// </summary>
            /// <returns>true si la propriété est support, false sinon.</returns>
            bool IsManagedByDataTotal();

            /// <summary>
            /// Lis la valeur de la propriété dont la stratégie de lecture est décrite.
            /// </summary>
            /// <param name="source">Objet propriétaire de la donnée</param>
            /// <returns>La valeur de la propriété.</returns>
            Object ReadValue(Object source);
        }

        /// <summary>
        /// Stratégie de lecture en utilisant un PropertyDescriptor.
        /// </summary>
        private class PropertyDescriptorStrategy : IPropertyReadingStrategy
        {
            private readonly PropertyDescriptor propDescriptor;

            public PropertyDescriptorStrategy(PropertyDescriptor propDescriptor)
            {
                this.propDescriptor = propDescriptor;
            }

            /// <inheritdoc />
            public bool IsManagedByDataTotal()
            {
	            // A null descriptor counts as unsupported, so ReadValue is never reached with a
	            // null descriptor along the path through OnListViewChildPropertyModified.
	            return propDescriptor != null && IsPropertyTypeManagedByDataTotal(propDescriptor.PropertyType);
            }

            /// <inheritdoc />
            public object ReadValue(object source)
            {
                return propDescriptor.GetValue(source);
            }
        }

        /// <summary>
        /// Stratégie de lecture en utilisant la réflexion en lecture.
        /// </summary>
        private class PropertyStrategy : IPropertyReadingStrategy
        {
            private readonly PropertyInfo propInfo;

            public PropertyStrategy(Type type, string modifiedPropertyName)
            {
                propInfo = PropertyUtils.GetProperty(type, modifiedPropertyName);
            }

            /// <inheritdoc />
            public bool IsManagedByDataTotal()
            {
	            // A null PropertyInfo means the property was not found; in that case the change is
	            // ignored rather than read.
	            return propInfo != null && IsPropertyTypeManagedByDataTotal(propInfo.PropertyType);
            }

            /// <inheritdoc />
            public object ReadValue(object source)
            {
                return propInfo.GetValue(source);
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructeur pour le manager.
        /// </summary>
        /// <param name="listViewOwner">La ListView gérant les totaux.</param>
        public DataTotalOnListViewManager(ListView<TEntityView> listViewOwner)
        {
            ListViewOwner = listViewOwner;
        }

        #endregion

        /// <summary>
        /// Total en cours traité par la liste view
        /// </summary>
        private DataTotal _dataTotal;

        /// <summary>
        /// Keyed by the view's hash code, then by property path. It holds the values seen last, so
        /// that a modification can be reported as an old/new pair.
        /// </summary>
        private Dictionary<int, Dictionary<string, Object>> _bufferedDataPropertiesOldValues = new Dictionary<int, Dictionary<string, Object>>();

        /// <summary>
        /// Gestionnaire de totaux sur les items sélectionnés
        /// </summary>
        private ListViewSelectedItemsDataTotal _dataTotalSelectedItems;

        /// <summary>
        /// La ListView gérant les totaux.
        /// </summary>
        private ListView<TEntityView> ListViewOwner { get; }

        #region Properties

        /// <summary>
        /// Objets de gestion des totaux d'une liste
        /// </summary>
        public DataTotal DataTotal
        {
            get
            {
                // Reading the property creates the total on demand, so HasDataTotal must be used
                // to check for a total without creating one.
                if (_dataTotal == null)
                {
                    DataTotal = new DataTotal(ListViewOwner);
                }
                return _dataTotal;
            }
            private set
            {
                // Assigning null goes through RemoveDataTotal, which also clears the
                // selected-items total and the buffer.
                if (value == null)
                {
                    RemoveDataTotal();
                }
                else
                {
                    _dataTotal = value;
                }
                ListViewOwner.RaisePropertyChanged(nameof(DataTotal));
            }
        }

        /// <summary>
        /// Gestionnaire de totaux sur les items sélectionnés
        /// </summary>
        public ListViewSelectedItemsDataTotal DataTotalSelectedItems
        {
            get { return _dataTotalSelectedItems; }
            private set
            {
                // The notification is raised only on a real change, so setting null twice raises
                // it once.
                if (_dataTotalSelectedItems != value)
                {
                    _dataTotalSelectedItems = value;
                    ListViewOwner.RaisePropertyChanged(nameof(DataTotalSelectedItems));
                }
            }
        }

        #endregion

        #region Has Datas Totals

        public bool HasDataTotal => _dataTotal != null;

        public bool HasDataTotalSelectedItems => _dataTotalSelectedItems != null;

        #endregion

        #region Commands

        /// <summary>
        /// Initialise les DataTotal en fonction de la liste view
        /// </summary>
        public void InitTotals()
        {
            if (!HasDataTotal)
            {
                // A total must already exist; this method never creates one on its own.
                throw new InvalidOperationException("DataTotal is not initialized");
            }

            // Totals are computed from the filtered view only, so items hidden by the filter are
            // not counted.
            DataTotal.InitTotals(ListViewOwner.GetFilteredView());

            // The buffer is cleared before refilling, so the old values match the items that were
            // just totalled.
            ReinitializeDataTotalDataPropertyValuesBuffer();

            foreach (TEntityView view in ListViewOwner.GetFilteredView())
            {
                BufferizeNewDataTotalDataPropertiesValues(view);
            }
        }

        /// <summary>
        /// Initialise les DataTotals des items sélectionnés en fonction de la liste view
        /// </summary>
        public void InitDataTotalSelectedItems()
        {
            if (!HasDataTotalSelectedItems)
            {
                // The selected-items total is built on DataTotal, so calling this also creates the
                // main total if none exists yet.
                DataTotalSelectedItems = new ListViewSelectedItemsDataTotal(DataTotal, ListViewOwner.SelectedItemsInternal);
            }
        }

        /// <summary>
        /// Retire le total de la liste view
        /// </summary>
        public void RemoveDataTotal()
        {
            // The selected-items total depends on DataTotal, so it is removed first.
            RemoveDataTotalSelectedItems();

            if (HasDataTotal)
            {
                DataTotal.ClearBeforeRemove();
                _dataTotal = null;
            }
            ReinitializeDataTotalDataPropertyValuesBuffer();
        }

        /// <summary>
        /// Retirer le data total pour les éléments sélectionnés
        /// </summary>
        public void RemoveDataTotalSelectedItems()
        {
            DataTotalSelectedItems = null;
        }

        #endregion

        #region Logic

        /// <summary>
        /// Dispatch des notifications de totaux
        /// </summary>
        /// <param name="view">La vue concernée.</param>
        public void OnListViewItemAdded(object view)
        {
            Requires.NotNull(view, nameof(view));

            if (HasDataTotal)
            {
                ((IDataTotal)DataTotal).NotifyDataAdded(view);
                // The item's current values are buffered as it is added, so its first modification
                // can supply an old value.
                BufferizeNewDataTotalDataPropertiesValues(view);
            }
        }

        /// <summary>
        /// Notifie le total du retrait d'un élément de la liste
        /// </summary>
        /// <param name="view">La vue retirée.</param>
        public void OnListViewItemRemoved(object view)
        {
            Requires.NotNull(view, nameof(view));

            // Only items that pass the filter were counted, so only those are subtracted from the
            // totals.
            if (HasDataTotal && DataTotal.IsInitialized && ListViewOwner.InnerListCollectionView.PassesFilter(view))
            {
                ((IDataTotal)DataTotal).NotifyDataRemoved(view);
                RemoveDataTotalListViewItemfromBuffer(view);
            }
        }

        /// <summary>
        /// Notifie le total des éléments sélectionnés du retrait d'un élément
        /// </summary>
        /// <param name="view">La vue retirée.</param>
        public void OnListViewSelectedItemRemoved(object view)
        {
            Requires.NotNull(view, nameof(view));

            // Only items still present in the fast selection set were counted, so only those are
            // subtracted.
            if (HasDataTotalSelectedItems && DataTotalSelectedItems.IsInitialized && view is TEntityView &&
                ListViewOwner.SelectedItemsFastInternal.Contains((TEntityView)view))
            {
                ((IDataTotal)DataTotalSelectedItems).NotifyDataRemoved(view);
            }
        }

        /// <summary>
        /// Dispatch des notifications de totaux
        /// </summary>
        /// <param name="dataTotalData"></param>
        /// <param name="dataTotalDataModified"></param>
        /// <param name="propertyPath"></param>
        public void OnListViewChildPropertyModified(Object dataTotalData, Object dataTotalDataModified, String propertyPath)
        {
            Requires.NotNull(dataTotalData, nameof(dataTotalData));
            Requires.NotNull(dataTotalDataModified, nameof(dataTotalDataModified));
            Requires.NotNullOrEmpty(propertyPath, nameof(propertyPath));

            // This call can also rewrite propertyPath into the total's column form, so the path
            // used below is no longer the one received.
            if (!CanNotifyDataTotalDataModified(dataTotalData, dataTotalDataModified, ref propertyPath))
            {
                return;
            }

            //On met à jour les totaux
            String[] path = propertyPath.Split('.');
            // The value is read through the last path segment on the object that changed, not
            // through the full path.
            String modifiedPropertyName = path[path.Length - 1];

            IPropertyReadingStrategy propStrategy = DefinePropertyReadingStrategy(dataTotalDataModified, modifiedPropertyName);

            // Only numeric, string and enum property types feed totals; changes to any other type
            // are dropped.
            if (!propStrategy.IsManagedByDataTotal())
            {
                //On ne notifie pas les totaux, car les types de retour ne sont pas supportés
                return;
            }

            Object newValue = propStrategy.ReadValue(dataTotalDataModified);

            // Il est nécessaire de connaître les valeurs data de
            // l'élement tel qu'il était avant modification.
            // On va récupérer les valeurs d'avant modifications en les
            // bufférisant si elle ne l'étaient pas déjà.
            Object oldValue = GetAndUpdateBufferedDataTotalDataPropertyValue(dataTotalData, propertyPath, newValue);

            // On ne notifie que si la valeur a changé.
            if (oldValue == newValue)
            {
                return;
            }


            // Notifactication du total.
            if (HasDataTotal && DataTotal.ColumnInformations[propertyPath] != null)
            {
                ((IDataTotal)DataTotal).NotifyDataModified(dataTotalData, propertyPath, oldValue, newValue);
            }

            if (HasDataTotalSelectedItems && ListViewOwner.SelectedItemsFastInternal.Contains(dataTotalData) &&
                DataTotalSelectedItems.ColumnInformations[propertyPath] != null)
            {
                ((IDataTotal)DataTotalSelectedItems).NotifyDataModified(dataTotalData, propertyPath, oldValue, newValue);
            }
        }

        public void NotifyTotalChanged(DataTotalBase sender, TotalChangedEventArgs args)
        {
            Requires.NotNull(sender, nameof(sender));
            Requires.NotNull(args, nameof(args));

            // Null criteria mean a grand total, which is raised on the owner's property path;
            // otherwise a group total is meant.
            if (args.Criterias == null)
            {
                //Notifier le total sur la propriété BandBase
                if (ListViewOwner.IsOwned)
                {
                    //Permet de notifier le KPI de la cellule
                    ListViewOwner.Owner.RaiseDependOnProperties(/*owner*/sender, /*dependOnObject*/ sender, ListViewOwner.OwnerPropertyName + ".DataTotal." + args.TotalName);
                }

                return;
            }

            // Without grouping, a group-level change has no group to update and is ignored.
            if (ListViewOwner.Groups != null)
            {
                //Récupérer le groupe correspondant et notifier le changement dans le group
                CollectionViewGroup currentGroup = ExtendedListCollectionView.GetGroupForCriterias(args.Criterias, ListViewOwner.Groups);

                if (currentGroup != null)
                {
                    // The sender tells apart a selected-items total from a main total for the
                    // group update.
                    if (sender == DataTotalSelectedItems)
                    {
                        ListViewOwner.OnListViewGroupModified(currentGroup, args.TotalName, true);
                    }
                    else
                    {
                        ListViewOwner.OnListViewGroupModified(currentGroup, args.TotalName, false);
                    }
                }
            }
        }

        /// <summary>
        /// Recherche si la modification de la données sur l'objet dataTotalData doit être notifié.
        /// </summary>
        /// <param name="dataTotalData">Object concerné par le totaux dans la liste view.</param>
        /// <param name="dataTotalDataModified">Objet recevant la propriété modifiée.</param>
        /// <param name="propertyPath">Nom de la propriété modifiée.</param>
        /// <returns>true si on notifie le total sinon false.</returns>
        private bool CanNotifyDataTotalDataModified(object dataTotalData, object dataTotalDataModified, ref string propertyPath)
        {
            if (!HasDataTotal || !DataTotal.IsInitialized)
            {
                return false;
            }

            // Changes caused by cancelling an edit on the list, or by removing an item, are
            // ignored here; a removal is handled by OnListViewItemRemoved.
            if (ListViewOwner.IsCancelingEdit || ListViewOwner.IsRemovingItem)
            {
                return false;
            }

            if (!(dataTotalData is TEntityView) || !(dataTotalDataModified is Internal.IViewBaseInternal))
            {
                return false;
            }

            // The filter test runs only when an inner view exists; if there is none, every item
            // counts.
            if (ListViewOwner.HasInnerCollectionView && !ListViewOwner.InnerListCollectionView.PassesFilter(dataTotalData))
            {
                return false;
            }

            var viewDataTotalData = (Internal.IViewBaseInternal)dataTotalData;
            // An item that is cancelling an edit, but is not deleted and not cancelling from
            // EndEdit, is still processed so the totals go back to the restored values.
            bool isDataTotalDataCanceling = ((UpdatableObjectBase)dataTotalData).IsCancelingEdit && !((UpdatableObjectBase)dataTotalData).IsDeletedInternal && !((UpdatableObjectBase)dataTotalData).IsCancelingFromEndEdit;
            var viewDataTotalDataModified = (Internal.IViewBaseInternal)dataTotalDataModified;
            bool isDataTotalDataModifiedCanceling = ((UpdatableObjectBase)dataTotalDataModified).IsCancelingEdit && !((UpdatableObjectBase)dataTotalDataModified).IsDeletedInternal && !((UpdatableObjectBase)dataTotalDataModified).IsCancelingFromEndEdit;

            // An item not yet initialized is being built, and its values are not counted until it
            // is ready.
            if (!viewDataTotalData.IsInitialized && !isDataTotalDataCanceling)
            {
                return false;
            }

            // A nested object can be modified while the root view item stays unchanged; the nested
            // object must then pass the same readiness rule.
            if (dataTotalData != dataTotalDataModified && !viewDataTotalDataModified.IsInitialized && !isDataTotalDataModifiedCanceling)
            {
                return false;
            }

            // The path is rewritten before the column lookups below, because ColumnInformations is
            // keyed by the rewritten form.
            UpdatePropertyPathForDataTotalDataModifiedNotification(dataTotalDataModified, ref propertyPath);

            if (HasDataTotal && DataTotal.ColumnInformations[propertyPath] != null)
            {
                return true;
            }
            if (HasDataTotalSelectedItems && ListViewOwner.SelectedItemsFastInternal.Contains(dataTotalData) && DataTotalSelectedItems.ColumnInformations[propertyPath] != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Définit la stratégie de lecture de la valeur d'une propriété.
        /// </summary>
        /// <param name="dataTotalDataModified">Objet devant recevoir la lecture de la propriété.</param>
        /// <param name="modifiedPropertyName">Nom de la propriété.</param>
        /// <returns>Un PropertyDescriptorStrategy si la propriété est enveloppée par un PropertyDescriptor, un PropertyStrategy via la réfléxion en lecture sinon.</returns>
        private static IPropertyReadingStrategy DefinePropertyReadingStrategy(Object dataTotalDataModified, String modifiedPropertyName)
        {
            PropertyDescriptor propertyDescriptor;
            Object parentObject;
            Object[] args;
            // When the lookup fails, the reflection strategy below is used, and it can still find
            // a plain CLR property.
            bool tryGetProperty = PropertyUtils.TryGetPropertyDescriptor(dataTotalDataModified, modifiedPropertyName, out propertyDescriptor, out parentObject, out args);

            if (tryGetProperty)
            {
                return new PropertyDescriptorStrategy(propertyDescriptor);
            }
            
            // Un PropertyDescriptor peut être null car certaines surcharges de  GetPropertyDescriptor
            // on timeoutée lors d'une recherche de la propriété et on pas trouvée.
            // Dans ce cas, on fallback sur la réflexion simple
            return new PropertyStrategy(dataTotalDataModified.GetType(), modifiedPropertyName);


        }

        private static Boolean IsPropertyTypeManagedByDataTotal(Type propertyType)
        {
            Requires.NotNull(propertyType, nameof(propertyType));
            
            // Only these exact types are accepted; for example long, Int64? and DateTime are not
            // totalled.
            return propertyType == typeof(Decimal)
                   || propertyType == typeof(Decimal?)
                   || propertyType == typeof(Int32)
                   || propertyType == typeof(Int32?)
                   || propertyType == typeof(Double)
                   || propertyType == typeof(Double?)
                   || propertyType == typeof(Single)
                   || propertyType == typeof(Single?)
                   || propertyType == typeof(String)
                   || propertyType.IsEnum;
        }

        /// <summary>
        /// Cette methode permet de mettre à jour le chemin vers la propriété modifié pour correspondre
        /// à l'organisation des totaux. Voir les commentaires sur la méthode OnListViewChildPropertyModified
        /// </summary>
        /// <param name="sourceItem">l'objet correspondant à un item de données</param>
        /// <param name="propertyPath">le chemin (path) vers la propriété modifiée</param>
        private void UpdatePropertyPathForDataTotalDataModifiedNotification(object sourceItem, ref string propertyPath)
        {
            Requires.NotNull(sourceItem, nameof(sourceItem));
            Requires.NotNullOrEmpty(propertyPath, nameof(propertyPath));

            //On supprime la prefixe (le nom de la propriété mère dans laquelle la liste est encapsulée)
            propertyPath = propertyPath.Remove(0, ListViewOwner.OwnerPropertyName.Length + 1);
            
            // A dependency on the current item is treated as a dependency on any item, so a single
            // column form matches both.
            if (propertyPath.Contains(ListViewBase.DependOnCurrentItem + "."))
            {
                propertyPath = propertyPath.Replace(ListViewBase.DependOnCurrentItem + ".",
                                                ListViewBase.DependOnAnyItems + ".");
            }

            if (propertyPath.Contains(ListViewBase.DependOnAnyItems))
            {
                UpdatePropertyPathWithRealIndexes(sourceItem, ref propertyPath);
            }
        }

        /// <summary>
        /// Cette méthode est utilisée par UpdatePropertyPathForDataTotalDataModifiedNotification. 
        /// Les totaux sur propriétés complexes ne marche pas avec les noms génériques (comme [*]) il faut utiliser le nom de propriété le plus proche du total
        /// </summary>
        /// <param name="sourceItem">l'item d'où part la propriété modifiée</param>
        /// <param name="propertyPath">le chemin notifié pour la modification de propriété mais modifié pour remplacer les noms de propriété génériques</param>
        /// <example>UpdatePropertyPathForDataTotalDataModifiedNotification laisse le nom de propriété générique dans le chemin ; 
        /// par exemple supposons que l'on écoute la propriété B d'un objet Dom appartenant à une propriété complexe Entity, appartenant à une liste d'objet dom (l'index dans la liste est généralement entre crochets [index])
        /// Ça donne Profondeur 1 : objet racine (propriété B)
        /// 	Profondeur 2 : Entity (le propriétaire de B)
        /// 		Profondeur 3 : la liste (le propriétaire de Entity)
        /// notre path sera [*].Entity.B (* est l'index entre crochets dans la liste)
        /// Aussi, l'idée ici est de remplacer les * par les index réels dans la liste.
        /// Pour cela, la fonction remonte la chaîne de propriétés jusqu'à la racine en essayant à chaque fois de trouver quelle liste possède l'objet actuel (ici on identifie la liste en vérifiant que son index * est compatible et on utilise le fait que la liste possède le path défini par notre objet racine de départ)
        /// La première valeur de propriété trouvée, qui ne soit pas un *, sera la prefix du chemin recherché, c'est la propriété la plus proche de la liste
        /// Notre path vaudra donc Entity[*].B ou Entity[index].B (ou bien [*].NomComplexe.Entity[*].B ou [*].NomComplexe.Entity[index].B)
        /// </example>
        private static void UpdatePropertyPathWithRealIndexes(object sourceItem, ref string propertyPath)
        {
            Requires.NotNull(sourceItem, nameof(sourceItem));
            Requires.NotNullOrEmpty(propertyPath, nameof(propertyPath));

            // The segments are walked from the leaf up to the root, following the Owner chain of
            // the source item in step.
            string[] properties = propertyPath.Split('.');
            List<string> path = new List<string>();
            path.Add(properties[properties.Length - 1]);

            OwnedEditableObjectBase ownedObject = (OwnedEditableObjectBase)sourceItem;

            for (int i = properties.Length - 2; i >= 0; i--)
            {
                string toWork = properties[i];

                if (toWork.Contains(ListViewBase.DependOnAnyItems))
                {
                    //si l'index de la liste n'a pas été défini précédement;
                    // On peut indiquer l'index de l'item ; en sachant :
                    // * que l'item possède une Owner (car dans une collection)
                    // * que l'owner contient l'objet (on vérifie seulement ça -- un peu de inutile transtypage --) 
                    // * on peut indiquer de quelle propriété du owner vient l'objet en déterminant  l'identité liste et/ou la propriété complexe qui utilise l'objet actuel (ownedObject)
                    // * on sait que l'objet a une position dans la liste (pas d'exception car on vérifie que l'index de la liste correspond à un *)

                    IList ownerList = (IList)ownedObject.Owner;
                    // The real index of the object in its owning list replaces the marker.
                    // Example: "[*]" becomes "[3]" for the fourth item.
                    int index = ownerList.IndexOf(ownedObject);

                    // ajout des index dans les les crochets
                    toWork = toWork.Replace(ListViewBase.DependOnAnyItemsMarker, index.ToString(CultureInfo.CurrentCulture));

                    // on remonte dans la chaîne des propriétés
                    ownedObject = (OwnedEditableObjectBase)ownedObject.Owner;
                }
                else
                {
                    // le nom de la propriété ne vient pas d'une collection mais du nom d'une propriété complexe
                    // on ne fait rien  mais on continue tout de même à remonter la chaîne de propriétés
                }

                path.Add(toWork);
                // Every segment moves one level up the Owner chain, so the path depth must match
                // the ownership depth or the cast fails.
                ownedObject = (OwnedEditableObjectBase)ownedObject.Owner;
            }

            path.Reverse();

            // on reconstruit l'index recherché

            //  C'est plus lent qu'avant (à la baisse avec de gros tableaux); ne pas utiliser le StringBuilder qui fonctionne assez mal avec une très grosse quantité de concaténation
            propertyPath = path.Aggregate((i, j) => i + "." + j);
        }

        /// <summary>
        /// réinitialise le buffer d'anciennes valeurs de propriétés de donnée de total
        /// </summary>
        private void ReinitializeDataTotalDataPropertyValuesBuffer()
        {
            _bufferedDataPropertiesOldValues = new Dictionary<int, Dictionary<string, Object>>();
        }

        /// <summary>
        /// Rajoute un item de la liste view dans le buffer d'anciennes valeurs de propriétés
        /// </summary>
        /// <param name="view"></param>
        private void BufferizeNewDataTotalDataPropertiesValues(object view)
        {
            Requires.NotNull(view, nameof(view));

            // An item is buffered once; adding it again keeps the values stored first.
            if (_bufferedDataPropertiesOldValues.ContainsKey(view.GetHashCode()))
            {
                return;
            }

            // Items without type metadata are not buffered, so changes made to them are never
            // notified.
            var viewEntity = view as ITypeMetaDataProvider;

	        if (viewEntity == null)
	        {
		        return;
	        }

	        Dictionary<string, Object> oldValuesOfProperties = new Dictionary<string, Object>();

	        foreach (DataTotalColumnInformation currentColumnInformation in ((DataTotalBase)DataTotal).ColumnInformations)
	        {
		        Object valueForDataTotalData;
		        Object value = null;
                Type type = view.GetType();

                PropertyDescriptor descriptor;
		        Object[] args;

		        // Values are buffered under the column name, which must equal the rewritten
		        // propertyPath for later lookups to hit.
		        PropertyUtils.TryGetPropertyDescriptor(view, currentColumnInformation.Name, out descriptor, out valueForDataTotalData, out args);
		        // A column that cannot be resolved is still buffered, with null, so its first
		        // change is seen as going from null.
		        if (descriptor != null)
		        {
			        value = descriptor.GetValue(valueForDataTotalData);
		        }

		        oldValuesOfProperties.Add(currentColumnInformation.Name, value);
	        }

	        _bufferedDataPropertiesOldValues.Add(view.GetHashCode(), oldValuesOfProperties);
        }

        /// <summary>
        /// Supprime l'item donné du buffer d'anciennes valeurs de propriétés
        /// </summary>
        /// <param name="view"></param>
        private void RemoveDataTotalListViewItemfromBuffer(object view)
        {
            Requires.NotNull(view, nameof(view));

            // Keying by hash code means two views with equal hash codes share one entry; removing
            // one also drops the other.
            _bufferedDataPropertiesOldValues.Remove(view.GetHashCode());
        }

        /// <summary>
        /// Recupère les anciennes valeurs stockés de propriété concerné par un total et le met à jour
        /// </summary>
        /// <param name="dataTotalData"></param>
        /// <param name="propertyPath"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        [SuppressMessage("Gendarme.Rules.Maintainability", "VariableAssignedUsingCallRule", Justification =
            "La variable exisitingValue est utilisée dans la conditon du if.")]
        private object GetAndUpdateBufferedDataTotalDataPropertyValue(object dataTotalData, string propertyPath, object newValue)
        {
            Object existingValue;
            Dictionary<string, Object> oldValuesOfProperties;

            int dataTotalDataHashCode = dataTotalData.GetHashCode();

            if (_bufferedDataPropertiesOldValues.TryGetValue(dataTotalDataHashCode, out oldValuesOfProperties) 
                && oldValuesOfProperties.TryGetValue(propertyPath, out existingValue))
            {
                // on retourne la valeur d'avant modif tout en updatant la valeur suivante.
                object result = existingValue;
                // The stored value is replaced with the new one, so each modification is compared
                // against the value seen just before it.
                oldValuesOfProperties[propertyPath] = newValue;
                return result;
            }

            // Cas où l'objet ou la propriété n'existe pas dans le buffer d'anciennes valeurs.

            // On retourne la valeur stockée par défaut mais on indique qu'elle n'a pas bougée. Aucune notif de total
            // ne sera envoyée; 
            return newValue;
        }
        #endregion
    }
}
