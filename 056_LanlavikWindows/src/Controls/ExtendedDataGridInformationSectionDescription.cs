/*
 * Serves as the base for sections of summary rows attached to an extended data grid, holding the
 * rows in a collection that reports back to it. Assigning DataGridOwner copies the grid's
 * DataContext when the section has none, subscribes to the grid's Loaded, IsVisibleChanged and
 * item-collection events, and tries ReinitializeSection; each of those events retries it.
 * ReinitializeSection proceeds only once the grid is loaded and visible. Subclasses build their
 * visuals there and set IsInitialized, which drops the subscriptions. A Visibility change goes to
 * the virtual SetVisibility and a DataContext change is pushed to every row. A group description
 * whose event lets handlers supply a data context for a group is defined alongside, with its event
 * arguments.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Rights;
using Microsoft.Windows.Controls;
using System;
using System.Linq;
using System.Windows.Controls;
using Lanlavik.Rights;
using Binding = System.Windows.Data.Binding;
using BindingExpressionBase = System.Windows.Data.BindingExpressionBase;
using IValueConverter = System.Windows.Data.IValueConverter;
using MultiBinding = System.Windows.Data.MultiBinding;
using PropertyGroupDescription = System.Windows.Data.PropertyGroupDescription;
namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Rows declared as XAML content go into SummaryLines.
    /// </summary>
    [ContentProperty("SummaryLines")]
    public abstract class ExtendedDataGridInformationSectionDescription : DependencyObject, IBindingOnUIModuleProvider, IComponentFunction
    {
    
        /// <summary>
        /// Defaults to Visible; a change calls the virtual SetVisibility, which does nothing in
        /// this base class.
        /// </summary>
        public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register("Visibility", typeof(Visibility), typeof(ExtendedDataGridInformationSectionDescription), new FrameworkPropertyMetadata(Visibility.Visible, VisibilityPropertyChanged));

        /// <summary>
        /// Protected so only the section and its subclasses set it; its change callback pushes the
        /// new value onto each row.
        /// </summary>
        protected static readonly DependencyProperty DataContextProperty = DependencyProperty.Register("DataContext", typeof(object), typeof(ExtendedDataGridInformationSectionDescription), new FrameworkPropertyMetadata(null, DataContextPropertyChanged));

        public ExtendedDataGridInformationSectionDescription()
        {
            // The collection keeps this section as owner for its whole life, so every later add or
            // remove reaches NotifySummaryLineAdded or NotifySummaryLineRemoving.
            this._summaryLines = new ExtendedDataGridInformationRowCollection(this);
        }
        public void EnableEvents()
        {
            // Only rows present at the time of the call are switched; rows added afterwards are
            // not touched.
            foreach (ExtendedDataGridInformationRow summaryLine in this._summaryLines)
            {
                summaryLine.EnableEvents();
            }
        }

        public void DisableEvents()
        {
            foreach (ExtendedDataGridInformationRow summaryLine in this._summaryLines)
            {
                summaryLine.DisableEvents();
            }
        }
        public System.Windows.Visibility Visibility
        {
            get
            {
                return (System.Windows.Visibility)GetValue(VisibilityProperty);
            }
            set
            {
                SetValue(VisibilityProperty, value);
            }
        }
        private static void VisibilityPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var sectionDescription = sender as ExtendedDataGridInformationSectionDescription;
            sectionDescription.SetVisibility((Visibility)e.NewValue);
        }
        protected internal object DataContext
        {
            get
            {
                return (object)this.GetValue(DataContextProperty);
            }
            set
            {
                this.SetValue(DataContextProperty, value);
            }
        }
        private static void DataContextPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // Because the sender is cast to this base type, SummaryLines here is the base
            // collection, even in subclasses that declare their own SummaryLines property. Setting
            // the same value again raises no change, so rows are not refreshed then.
            var sectionDescription = (ExtendedDataGridInformationSectionDescription)sender;
            foreach (ExtendedDataGridInformationRow line in sectionDescription.SummaryLines)
            {
                line.DataContext = e.NewValue;
            }
        }
        private ExtendedDataGrid _dataGridOwner;
        protected internal ExtendedDataGrid DataGridOwner
        {
            get
            {
                return _dataGridOwner;
            }
            internal set
            {
                // Reassigning the same grid does nothing, so events are never subscribed twice.
                if (this._dataGridOwner != value)
                {
                    if (this._dataGridOwner != null)
                    {
                        // Runs while the field still holds the old grid, since the unplug method
                        // reads DataGridOwner.
                        this.UnplugDataGridOwnerEvents();
                    }
                    this._dataGridOwner = value;
                    if (this._dataGridOwner != null)
                    {
                        if (this._dataGridOwner.DataContext != null)
                        {
                            // An explicitly set DataContext wins. The grid's is inherited only
                            // when the section has none, and a later change of the grid's
                            // DataContext is not followed here.
                            if (this.DataContext == null)
                            {
                                this.DataContext = this._dataGridOwner.DataContext;
                            }
                        }
                    }
                    if (this._dataGridOwner != null)
                    {
                        this.PlugDataGridOwnerEvents();
                        // Subscribing comes first, so a grid that is not yet loaded or visible
                        // will retry on a later Loaded, visibility or item change. If a subclass's
                        // rebuild succeeds and sets IsInitialized, the subscriptions are removed
                        // again. Setting null only unplugs the old grid.
                        this.ReinitializeSection();
                    }
                }
            }
        }
        private void PlugDataGridOwnerEvents()
        {
            if (this.DataGridOwner != null)
            {
                // An already loaded grid gets no Loaded handler; the visibility and item events
                // cover later rebuilds.
                if (!this.DataGridOwner.IsLoaded)
                {
                    this.DataGridOwner.Loaded += this.DataGridOwner_Loaded;
                }
                this.DataGridOwner.IsVisibleChanged += this.DataGridOwner_IsVisibleChanged;
                ((INotifyCollectionChanged)this.DataGridOwner.Items).CollectionChanged += this.DataGridOwner_Items_CollectionChanged;
            }
        }
        private void UnplugDataGridOwnerEvents()
        {
            if (this.DataGridOwner != null)
            {
                // Removing a handler that was never added has no effect, so Loaded is removed
                // unconditionally.
                this.DataGridOwner.Loaded -= this.DataGridOwner_Loaded;
                this.DataGridOwner.IsVisibleChanged -= this.DataGridOwner_IsVisibleChanged;
                ((INotifyCollectionChanged)this.DataGridOwner.Items).CollectionChanged -= this.DataGridOwner_Items_CollectionChanged;
            }
        }
        private void DataGridOwner_Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.ReinitializeSection();
        }
        private void DataGridOwner_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only a change to visible triggers a rebuild; hiding the grid leaves the section as
            // it is.
            var visible = e.NewValue as bool?;
            if (visible.HasValue && visible.Value)
            {
                this.ReinitializeSection();
            }
        }
        private void DataGridOwner_Loaded(object sender, RoutedEventArgs e)
        {
            // After the section rebuild, every text column with AutoDisplayTotal creates its
            // automatic total. This happens on each Loaded raised while the handler is subscribed.
            this.ReinitializeSection();
            foreach (Microsoft.Windows.Controls.DataGridColumn column in this.DataGridOwner.Columns)
            {
                var textColumn = column as ExtendedDataGridTextColumn;
                if (textColumn != null && textColumn.AutoDisplayTotal)
                {
                    textColumn.CreateAutoTotal();
                }
            }
        }
        private readonly ExtendedDataGridInformationRowCollection _summaryLines;
        public ExtendedDataGridInformationRowCollection SummaryLines
        {
            get { return _summaryLines; }
        }
        private bool _isInitialized;
        public bool IsInitialized
        {
            get { return this._isInitialized; }
            // Going to true drops the grid subscriptions, so later item or visibility changes no
            // longer rebuild the section. Going back to false subscribes again if a grid is set.
            protected set
            {
                if (this._isInitialized != value)
                {
                    this._isInitialized = value;
                    if (value)
                    {
                        this.UnplugDataGridOwnerEvents();
                    }
                    else
                    {
                        this.PlugDataGridOwnerEvents();
                    }
                }
            }
        }
        private bool CanReinitializeSection
        {
            get
            {
                // All three must hold. A missing, unloaded or hidden grid makes
                // ReinitializeSection return false without side effects.
                return (this.DataGridOwner != null && this.DataGridOwner.IsLoaded && this.DataGridOwner.IsVisible);
            }
        }
        /// <summary>
        /// Returns false when the grid is not ready; subclasses call this first and stop on false.
        /// On success the current Visibility is re-applied.
        /// </summary>
        protected virtual bool ReinitializeSection()
        {
            if (!this.CanReinitializeSection)
            {
                return false;
            }
            this.SetVisibility(this.Visibility);
            return true;
        }
        /// <summary>
        /// Hook for subclasses to apply the visibility to their own visuals; the base does nothing.
        /// </summary>
        protected virtual void SetVisibility(Visibility visibility)
        {
        }
        /// <summary>
        /// Called before a row leaves SummaryLines, including when the row is not actually present.
        /// </summary>
        protected internal virtual void NotifySummaryLineRemoving(ExtendedDataGridInformationRow summaryLine)
        {
        }
        /// <summary>
        /// Called after a row enters SummaryLines, with index -1 for appends. Gives the row this
        /// section's DataContext, replacing any it had.
        /// </summary>
        protected internal virtual void NotifySummaryLineAdded(int index, ExtendedDataGridInformationRow summaryLine)
        {
            if (summaryLine != null)
            {
                summaryLine.DataContext = this.DataContext;
            }
        }
        /// <summary>
        /// Unplugs the grid events, then clears the field directly. Setting IsInitialized
        /// to false then plugs events only while a grid is still set, and here there is none.
        /// </summary>
        protected internal virtual void Detach()
        {
            this.UnplugDataGridOwnerEvents();
            this._dataGridOwner = null;
            this.IsInitialized = false;
        }
        BindingOnUIModule IBindingOnUIModuleProvider.GetBindingOnUIModule(IBindingLink dataLink, BindingOnUIModuleProviderParams parameters)
        {
            // Bindings on this module, here and in both SetBinding overloads, target the property
            // named DataContext.
            return ExtendedDataGridUtils.GetBindingOnUIModule(dataLink, parameters, "DataContext");
        }
        public BindingExpressionBase SetBinding(DependencyProperty dp, Binding proposedBinding)
        {
            return ExtendedDataGridUtils.SetBindingOnUIModule(this, dp, "DataContext", proposedBinding);
        }
        public BindingExpressionBase SetBinding(DependencyProperty dp, string path)
        {
            return ExtendedDataGridUtils.SetBindingOnUIModule(this, dp, "DataContext", path);
        }
        void IComponentFunction.SetDefaultState()
        {
            // The default state hides the section; through the Visibility change callback this
            // reaches SetVisibility.
            this.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Rights changes have no effect on this section.
        /// </summary>
        void IComponentFunction.UpdatedVisualRights(RightType rightType)
        {
        }
        Visibility IComponentFunction.Visibility
        {
            get { return this.Visibility; }
            set { this.Visibility = value; }
        }
    }
    /// <summary>
    /// The debugger shows the runtime type name and the grouped property name.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{GetType().Name} : {PropertyName}")]
    public class ExtendedPropertyGroupDescription : PropertyGroupDescription
    {
        public ExtendedPropertyGroupDescription(string propertyName) : base(propertyName)
        {
        }
        public ExtendedPropertyGroupDescription(string propertyName, IValueConverter converter) : base(propertyName, converter)
        {
        }
        public ExtendedPropertyGroupDescription(string propertyName, IValueConverter converter, StringComparison stringComparison) : base(propertyName, converter, stringComparison)
        {
        }
        public event EventHandler<InitializeDataContextForGroupEventArgs> InitializeDataContextForGroup;
        /// <summary>
        /// When no handler is subscribed, e comes back null, so callers must check it before
        /// reading a DataContext. Handlers receive the same object that is returned, so a
        /// DataContext they set is visible to the caller.
        /// </summary>
        internal virtual void RaiseInitializeDataContextForGroup(IList<object> criterias, CollectionViewGroup items, out InitializeDataContextForGroupEventArgs e)
        {
            InitializeDataContextForGroupEventArgs args = null;
            if (InitializeDataContextForGroup != null)
            {
                args = new InitializeDataContextForGroupEventArgs(criterias, items);
                InitializeDataContextForGroup(this, args);
            }
            e = args;
        }
        private string GetDebuggerDisplay()
        {
            return ToString();
        }
    }
    public class InitializeDataContextForGroupEventArgs : EventArgs
    {
        /// <summary>
        /// Stays null until an event handler sets it.
        /// </summary>
        private object _dataContext;
        public object DataContext
        {
            get
            {
                return _dataContext;
            }
            set
            {
                _dataContext = value;
            }
        }
        public object GroupName
        {
            get
            {
                // The group name is the last criterion. The constructor rejects empty lists, so
                // while the list is unchanged this index is at least zero.
                return this._criterias[this._criterias.Count - 1];
            }
        }
        private readonly CollectionViewGroup _items;
        public CollectionViewGroup Items
        {
            get
            {
                return _items;
            }
        }
        private IList<object> _criterias;
        public IList<object> Criterias
        {
            get
            {
                return _criterias;
            }
        }
        internal InitializeDataContextForGroupEventArgs(IList<object> criterias, CollectionViewGroup items)
        {
            if (criterias == null)
            {
                throw new ArgumentNullException("criterias");
            }
            if (criterias.Count < 1)
            {
                throw new ArgumentException("There must be at least one criteria", "criterias");
            }
            this._criterias = criterias;
            this._items = items;
        }
    }
}
