using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Xml.Serialization;
using System.Collections.Generic;
using Lanlavik.Reflection;
using Lanlavik.Windows.Controls.Internal;

using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// UIListModule, part only for generated view.
    /// </summary>
    /// <remarks>
    /// Developper must use the dotnet encapsulation when implement use colmun.
    /// </remarks>
    /// <example>
    /// <code>
    /// public class MyEntity : UIDynamicListModule
    /// {
    ///     ....
    ///     public string MyColumn
    ///     {
    ///         get{return GetValue("MyColumn") as string;}
    ///         set{SetValue("MyColumn", value);}
    ///     }
    ///     ....
    /// }
    /// </code>
    /// </example>
    /// <reference name="System.Xml" />
    /// <reference name="Lanlavik.Data.dll" />
    /// <reference name="Lanlavik.MWC.exe" />
    /// <reference name="Lanlavik.Windows.Native.dll"/>
    /// <reference name="Lanlavik.ServiceModel.MWC.dll" />
    /// <reference name="Lanlavik.ServiceModel.Framework.dll" />
    /// <reference name="Lanlavik.Windows.Framework.dll" />
    /// <reference name="Lanlavik.Windows.Controls.dll" />
    /// <reference name="Lanlavik.Framework.Client.dll" />
    /// <reference name="Lanlavik.WindowsBase.dll" />
    /// <reference name="Lanlavik.Data.Framework.dll" />
    /// <reference name="Lanlavik.Microsoft.dll" />
    public abstract class UIDynamicListModule : UIListModule<DynamicEntity, DynamicView>, IDynamicViewInternal, IBusinessResultContext
    {
        /// <summary>
        /// Each list-property event of CurrentItemsProperty is wired once per type, here in the
        /// static constructor, so handlers stay static and receive the list view through the event
        /// args rather than capturing an instance.
        /// </summary>
        static UIDynamicListModule()
        {
            // Every handler below only forwards the event to the matching
            // DynamicView.ListsProperty callback, so dynamic views see the same list events as the
            // module's CurrentItems list.
            CurrentItemsProperty.PreviewCurrentItemChange += CurrentItemsProperty_PreviewCurrentItemChange;
            CurrentItemsProperty.CurrentItemChange += CurrentItemsProperty_CurrentItemChange;
            CurrentItemsProperty.PreviewAddItem += CurrentItemsProperty_PreviewAddItem;
            CurrentItemsProperty.AddItem += CurrentItemsProperty_AddItem;
            CurrentItemsProperty.PreviewInsertItem += CurrentItemsProperty_PreviewInsertItem;
            CurrentItemsProperty.InsertItem += CurrentItemsProperty_InsertItem;
            CurrentItemsProperty.PreviewDeleteItems += CurrentItemsProperty_PreviewDeleteItems;
            CurrentItemsProperty.DeleteItems += CurrentItemsProperty_DeleteItems;
            CurrentItemsProperty.CancelRequestMessage += CurrentItemsProperty_CancelRequestMessage;
            CurrentItemsProperty.Created += CurrentItemsProperty_Created;
            CurrentItemsProperty.DeleteRequestMessage += CurrentItemsProperty_DeleteRequestMessage;
            CurrentItemsProperty.GroupDescriptionsChanged += CurrentItemsProperty_GroupDescriptionsChanged;
            CurrentItemsProperty.LoadingValueOnVisible += CurrentItemsProperty_LoadingValueOnVisible;
            CurrentItemsProperty.ManageSelectedItems += CurrentItemsProperty_ManageSelectedItems;
            CurrentItemsProperty.PreviewFilter += CurrentItemsProperty_PreviewFilter;
            CurrentItemsProperty.SortDescriptionsChanged += CurrentItemsProperty_SortDescriptionsChanged;
        }

        /// <summary>
        /// Create a new instance of <see cref="UIDynamicListModule"/> class.
        /// </summary>
        public UIDynamicListModule()
            : this(new UIModuleOption[0])
        {
        }

        /// <summary>
        /// Create a new instance of <see cref="UIDynamicListModule"/> class.
        /// </summary>
        /// <param name="moduleOptions"></param>
        public UIDynamicListModule(params UIModuleOption[] moduleOptions)
            : base(moduleOptions)
        {
        }

        /// <summary>
        /// Remains null until LoadData runs; TypeDescription, CreateChildEntity and the interface
        /// property all depend on it being set first.
        /// </summary>
        private DynamicViewTypeDescription _typeDescription;
        internal DynamicViewTypeDescription TypeDescription
        {
            get
            {
                return _typeDescription;
            }
        }

        DynamicViewTypeDescription IDynamicViewInternal.TypeDescription
        {
            get { return TypeDescription; }
        }

        /// <summary>
        /// Throws a null reference if called before LoadData, since the type description is built
        /// there from the stream's columns.
        /// </summary>
        public DynamicEntity CreateChildEntity(string childPropertyName)
        {
            return TypeDescription.CreateChildEntity(childPropertyName);
        }

        /// <summary>
        /// Adapters for this module are dynamic views, so the factory must match the
        /// DynamicEntity/DynamicView pair the base class is closed over.
        /// </summary>
        internal override EditableAdapterFactory CreateAdapterFactory()
        {
            return new DynamicViewFactory();
        }

        public Stream CreateStream(IList<DynamicEntity> entities)
        {
            return DynamicViewTypeDescription.CreateStream(entities);
        }

        /// <summary>
        /// The stream is disposed here in every case, so callers must not reuse it after the call.
        /// </summary>
        public void LoadData(Stream data)
        {
            List<DynamicEntity> entities;
            using (data)
            {
                using (DataContainerReader reader = new DataContainerReader(data, true))
                {
                    // Column descriptions come from the stream itself; the entity shape is not
                    // known until the data is read.
                    ColumnDescriptionCollection source = reader.ColumnDescriptions as ColumnDescriptionCollection;
                    // The root description is named after the concrete module type and holds a
                    // single list column, CurrentItems, whose children are the stream's columns.
                    ColumnDescriptionCollection colDescs = new ColumnDescriptionCollection(GetType().Name);
                    colDescs.Add(new ListObjectsColumnDescription(CurrentItemsProperty.Name, source));

                    // The type description is fetched or created from these columns, so modules
                    // loading the same shape can share one description; it is replaced on every
                    // load.
                    _typeDescription = DynamicViewTypeDescription.GetOrCreateTypeDescription(colDescs);
                    // Rows are converted using the child description registered under the
                    // CurrentItems name, which must match the list column added just above.
                    entities = DynamicViewTypeDescription.ConvertToListOfEntities(reader, TypeDescription.ChildsTypeDescription[CurrentItemsProperty.Name]);
                }
            }
            // Entities are loaded only after the reader and stream are closed, so the list is
            // filled from fully materialized data.
            CurrentEntities.LoadFrom(entities);
        }

        #region Events
        #region PropertyDescriptor Lists
        /// <summary>
        /// List Property <see cref="CurrentItemsProperty">CurrentItems</see> PreviewCurrentItemChange event Handler.
        /// </summary>
        private static void CurrentItemsProperty_PreviewCurrentItemChange(object sender, PreviewCurrentItemChangeEventArgs<DynamicView> e)
        {
            DynamicView.ListsProperty.OnPreviewCurrentItemChange(e.ListView, e);
        }

        /// <summary>
        /// List Property <see cref="CurrentItemsProperty">CurrentItems</see> CurrentItemChange event Handler.
        /// </summary>
        private static void CurrentItemsProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<DynamicView> e)
        {
            DynamicView.ListsProperty.OnCurrentItemChange(e.ListView, e);
        }

        /// <summary>
        /// List Property <see cref="CurrentItemsProperty">CurrentItems</see> PreviewAddItem event Handler.
        /// </summary>
        private static void CurrentItemsProperty_PreviewAddItem(object sender, PreviewAddItemEventArgs<DynamicView> e)
        {
            DynamicView.ListsProperty.OnPreviewAddItem(e.ListView, e);
        }

        /// <summary>
        /// List Property <see cref="CurrentItemsProperty">CurrentItems</see> AddItem event Handler.
        /// </summary>
        private static void CurrentItemsProperty_AddItem(object sender, AddItemEventArgs<DynamicView> e)
        {
            DynamicView.ListsProperty.OnAddItem(e.ListView, e);
        }

        /// <summary>
        /// List Property <see cref="CurrentItemsProperty">CurrentItems</see> PreviewInsertItem event Handler.
        /// </summary>
        private static void CurrentItemsProperty_PreviewInsertItem(object sender, PreviewInsertItemEventArgs<DynamicView> e)
        {
            DynamicView.ListsProperty.OnPreviewInsertItem(e.ListView, e);
        }

        /// <summary>
        /// List Property <see cref="CurrentItemsProperty">CurrentItems</see> InsertItem event Handler.
        /// </summary>
        private static void CurrentItemsProperty_InsertItem(object sender, InsertItemEventArgs<DynamicView> e)
        {
            DynamicView.ListsProperty.OnInsertItem(e.ListView, e);
        }

        /// <summary>
        /// List Property <see cref="CurrentItemsProperty">CurrentItems</see> PreviewDeleteItems event Handler.
        /// </summary>
        private static void CurrentItemsProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<DynamicView> e)
        {
            DynamicView.ListsProperty.OnPreviewDeleteItems(e.ListView, e);
        }

        /// <summary>
        /// List Property <see cref="CurrentItemsProperty">CurrentItems</see> DeleteItems event Handler.
        /// </summary>
        private static void CurrentItemsProperty_DeleteItems(object sender, DeleteItemsEventArgs<DynamicView> e)
        {
            DynamicView.ListsProperty.OnDeleteItems(e.ListView, e);
        }

        /// <summary>
        /// List Property <see cref="CurrentItemsProperty">CurrentItems</see> CancelRequestMessage event Handler.
        /// </summary>
        private static void CurrentItemsProperty_CancelRequestMessage(object sender, CancelRequestMessageEventArgs<DynamicView> e)
        {
            DynamicView.ListsProperty.OnCancelRequestMessage(e.ListView, e);
        }

        /// <summary>
        /// List Property <see cref="CurrentItemsProperty">CurrentItems</see> Created event Handler.
        /// </summary>
        private static void CurrentItemsProperty_Created(object sender, ListPropertyEventArgs<DynamicView> e)
        {
            DynamicView.ListsProperty.OnCreated(e.ListView, e);
        }

        /// <summary>
        /// List Property <see cref="CurrentItemsProperty">CurrentItems</see> DeleteRequestMessage event Handler.
        /// </summary>
        private static void CurrentItemsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<DynamicView> e)
        {
            DynamicView.ListsProperty.OnDeleteRequestMessage(e.ListView, e);
        }

        /// <summary>
        /// List Property <see cref="CurrentItemsProperty">CurrentItems</see> GroupDescriptionsChanged event Handler.
        /// </summary>
        private static void CurrentItemsProperty_GroupDescriptionsChanged(object sender, NotifyCollectionChangedEventArgs<DynamicView> e)
        {
            DynamicView.ListsProperty.OnGroupDescriptionsChanged(e.ListView, e);
        }

        /// <summary>
        /// Unlike the other handlers, this one passes the sender instead of a list view taken from
        /// the args. The module is no DynamicView, so only the property name is carried over.
        /// </summary>
        private static void CurrentItemsProperty_LoadingValueOnVisible(object sender, LoadingOnVisibleEventArgs<UIListModule<DynamicEntity, DynamicView, UIListModuleManager>> e)
        {
            DynamicView.ListsProperty.OnLoadingValueOnVisible(sender, new LoadingOnVisibleEventArgs<DynamicView>() { PropertyName = e.PropertyName });
        }

        /// <summary>
        /// List Property <see cref="CurrentItemsProperty">CurrentItems</see> ManageSelectedItems event Handler.
        /// </summary>
        private static void CurrentItemsProperty_ManageSelectedItems(object sender, SelectedItemsWeakEventArgs<DynamicView> e)
        {
            DynamicView.ListsProperty.OnManageSelectedItems(e.ListView, e);
        }

        /// <summary>
        /// List Property <see cref="CurrentItemsProperty">CurrentItems</see> PreviewFilter event Handler.
        /// </summary>
        private static void CurrentItemsProperty_PreviewFilter(object sender, PreviewFilterEventArgs<DynamicView> e)
        {
            DynamicView.ListsProperty.OnPreviewFilter(e.ListView, e);
        }

        /// <summary>
        /// List Property <see cref="CurrentItemsProperty">CurrentItems</see> SortDescriptionsChanged event Handler.
        /// </summary>
        private static void CurrentItemsProperty_SortDescriptionsChanged(object sender, NotifyCollectionChangedEventArgs<DynamicView> e)
        {
            DynamicView.ListsProperty.OnSortDescriptionsChanged(e.ListView, e);
        }
        #endregion
        #endregion
    }
}
