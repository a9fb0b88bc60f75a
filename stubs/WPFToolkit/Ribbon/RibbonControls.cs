// Stand-in for the old WPF Ribbon of IW.WPFToolkit (Microsoft.Windows.Controls.Ribbon), which no
// package registry serves: the ribbon and its controls on the WPF 4.5 Ribbon that replaced it
// (System.Windows.Controls.Ribbon), with the old API: collections named Tabs/Groups/Controls, the
// contextual groups and tabs in the old types, and labels, images and tool tips taken from the
// RibbonCommand of each control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Wr = System.Windows.Controls.Ribbon;

namespace Microsoft.Windows.Controls.Ribbon
{
    /// <summary>Size of the image of a ribbon control.</summary>
    public enum RibbonImageSize
    {
        Collapsed = 0,
        Small = 1,
        Large = 2
    }

    /// <summary>Mark of the controls that a ribbon group holds.</summary>
    public interface IRibbonControl
    {
    }

    /// <summary>Takes the label, images and tool tip of a control from its RibbonCommand.</summary>
    internal static class RibbonCommandBinder
    {
        private static readonly string[][] _map =
        {
            new[] { "Label", "LabelTitle" },
            new[] { "SmallImageSource", "SmallImageSource" },
            new[] { "LargeImageSource", "LargeImageSource" },
            new[] { "ToolTipTitle", "ToolTipTitle" },
            new[] { "ToolTipDescription", "ToolTipDescription" },
            new[] { "ToolTipImageSource", "ToolTipImageSource" },
            new[] { "ToolTipFooterTitle", "ToolTipFooterTitle" },
            new[] { "ToolTipFooterDescription", "ToolTipFooterDescription" },
            new[] { "ToolTipFooterImageSource", "ToolTipFooterImageSource" }
        };

        public static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var command = e.NewValue as RibbonCommand;
            foreach (var pair in _map)
            {
                var descriptor = System.ComponentModel.DependencyPropertyDescriptor.FromName(pair[0], d.GetType(), d.GetType());
                if (descriptor == null)
                    continue;
                if (command != null)
                    BindingOperations.SetBinding(d, descriptor.DependencyProperty, new Binding(pair[1]) { Source = command, Mode = BindingMode.OneWay });
                else if (e.OldValue is RibbonCommand)
                    BindingOperations.ClearBinding(d, descriptor.DependencyProperty);
            }
        }

        /// <summary>Command property added to a control that has none, which only shows the command's data.</summary>
        public static DependencyProperty RegisterCommand(Type owner)
        {
            return DependencyProperty.Register("Command", typeof(ICommand), owner, new FrameworkPropertyMetadata(null, OnCommandChanged));
        }
    }

    /// <summary>List of the old derived type over a WPF collection of its base type.</summary>
    public class RibbonItemList<T> : IList<T>, IList where T : class
    {
        private readonly IList _inner;

        internal RibbonItemList(IList inner)
        {
            _inner = inner;
        }

        /// <summary>Changes of the underlying WPF collection (the old ribbon's lists were observable).</summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            add { ((INotifyCollectionChanged)_inner).CollectionChanged += value; }
            remove { ((INotifyCollectionChanged)_inner).CollectionChanged -= value; }
        }

        public T this[int index]
        {
            get { return _inner[index] as T; }
            set { _inner[index] = value; }
        }

        object IList.this[int index]
        {
            get { return _inner[index]; }
            set { _inner[index] = value; }
        }

        public int Count { get { return _inner.Count; } }
        public bool IsReadOnly { get { return _inner.IsReadOnly; } }
        public bool IsFixedSize { get { return _inner.IsFixedSize; } }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return _inner; } }
        public void Add(T item) { _inner.Add(item); }
        int IList.Add(object value) { return _inner.Add(value); }
        public void Clear() { _inner.Clear(); }
        public bool Contains(T item) { return _inner.Contains(item); }
        bool IList.Contains(object value) { return _inner.Contains(value); }
        public void CopyTo(T[] array, int arrayIndex) { _inner.CopyTo(array, arrayIndex); }
        void ICollection.CopyTo(Array array, int index) { _inner.CopyTo(array, index); }
        public int IndexOf(T item) { return _inner.IndexOf(item); }
        int IList.IndexOf(object value) { return _inner.IndexOf(value); }
        public void Insert(int index, T item) { _inner.Insert(index, item); }
        void IList.Insert(int index, object value) { _inner.Insert(index, value); }
        public bool Remove(T item) { bool had = _inner.Contains(item); _inner.Remove(item); return had; }
        void IList.Remove(object value) { _inner.Remove(value); }
        public void RemoveAt(int index) { _inner.RemoveAt(index); }
        public IEnumerator<T> GetEnumerator() { return _inner.OfType<T>().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _inner.GetEnumerator(); }
    }

    public class Ribbon : Wr.Ribbon
    {
        /// <summary>Old name of <see cref="Wr.Ribbon.ShowQuickAccessToolBarOnTopProperty"/>.</summary>
        public static readonly DependencyProperty ShowQuickAccessToolbarOnTopProperty = ShowQuickAccessToolBarOnTopProperty;

        public bool ShowQuickAccessToolbarOnTop
        {
            get { return ShowQuickAccessToolBarOnTop; }
            set { ShowQuickAccessToolBarOnTop = value; }
        }

        /// <summary>Tabs of the ribbon.</summary>
        public ItemCollection Tabs
        {
            get { return Items; }
        }

        public RibbonTab SelectedTab
        {
            get { return SelectedItem as RibbonTab; }
            set { SelectedItem = value; }
        }

        public new RibbonItemList<RibbonContextualTabGroup> ContextualTabGroups
        {
            get { return new RibbonItemList<RibbonContextualTabGroup>(base.ContextualTabGroups); }
        }
    }

    public class RibbonTab : Wr.RibbonTab, IRibbonControl
    {
        /// <summary>Old name of the tab's header.</summary>
        public static readonly DependencyProperty LabelProperty = HeaderProperty;

        /// <summary>Groups of the tab.</summary>
        public ItemCollection Groups
        {
            get { return Items; }
        }
    }

    public class RibbonContextualTabGroup : Wr.RibbonContextualTabGroup
    {
        /// <summary>Shown when active, collapsed otherwise.</summary>
        public bool IsActive
        {
            get { return Visibility == Visibility.Visible; }
            set { Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>Tabs that belong to the group.</summary>
        public RibbonItemList<RibbonTab> Tabs
        {
            get { return new RibbonItemList<RibbonTab>(Microsoft.Windows.Controls.ToolkitInternals.Get<IList>(this, "Tabs")); }
        }
    }

    public class RibbonGroup : Wr.RibbonGroup, IRibbonControl
    {
        public static readonly DependencyProperty CommandProperty = RibbonCommandBinder.RegisterCommand(typeof(RibbonGroup));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register("CommandParameter", typeof(object), typeof(RibbonGroup));

        public static readonly DependencyProperty CommandTargetProperty =
            DependencyProperty.Register("CommandTarget", typeof(IInputElement), typeof(RibbonGroup));

        public static readonly DependencyProperty HasDialogLauncherProperty =
            DependencyProperty.Register("HasDialogLauncher", typeof(bool), typeof(RibbonGroup), new FrameworkPropertyMetadata(false));

        private Collection<RibbonGroupSizeDefinition> _groupSizeDefinitions;

        public RibbonGroup()
        {
            ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(RibbonGroupPanel)));
        }

        /// <summary>Command of the group's dialog launcher, which also gives the group its label.</summary>
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public IInputElement CommandTarget
        {
            get { return (IInputElement)GetValue(CommandTargetProperty); }
            set { SetValue(CommandTargetProperty, value); }
        }

        public bool HasDialogLauncher
        {
            get { return (bool)GetValue(HasDialogLauncherProperty); }
            set { SetValue(HasDialogLauncherProperty, value); }
        }

        /// <summary>Controls of the group.</summary>
        public ItemCollection Controls
        {
            get { return Items; }
        }

        /// <summary>Sizes of the group, from the largest; given to the WPF group when it is measured.</summary>
        public new Collection<RibbonGroupSizeDefinition> GroupSizeDefinitions
        {
            get { return _groupSizeDefinitions; }
            set { _groupSizeDefinitions = value; }
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            var definitions = _groupSizeDefinitions;
            if (definitions != null && !definitions.SequenceEqual(base.GroupSizeDefinitions.OfType<RibbonGroupSizeDefinition>()))
            {
                base.GroupSizeDefinitions.Clear();
                foreach (var definition in definitions)
                    base.GroupSizeDefinitions.Add(definition);
            }
            return base.MeasureOverride(availableSize);
        }
    }

    /// <summary>Panel that lays out the controls of a ribbon group (the items panel of <see cref="RibbonGroup"/>).</summary>
    public class RibbonGroupPanel : Wr.Primitives.RibbonGroupItemsPanel
    {
    }

    public class RibbonGroupSizeDefinition : Wr.RibbonGroupSizeDefinition
    {
    }

    public class RibbonControlSizeDefinition : Wr.RibbonControlSizeDefinition
    {
        /// <summary>Size of the control's image, in the old enumeration.</summary>
        public new RibbonImageSize ImageSize
        {
            get { return (RibbonImageSize)base.ImageSize; }
            set { base.ImageSize = (Wr.RibbonImageSize)value; }
        }

        /// <summary>Old form of the image size: false hides the image, true shows it (small unless a size is given).</summary>
        public bool IsImageVisible
        {
            get { return ImageSize != RibbonImageSize.Collapsed; }
            set
            {
                if (!value)
                    ImageSize = RibbonImageSize.Collapsed;
                else if (ImageSize == RibbonImageSize.Collapsed)
                    ImageSize = RibbonImageSize.Small;
            }
        }
    }

    public class RibbonButton : Wr.RibbonButton, IRibbonControl
    {
        static RibbonButton()
        {
            CommandProperty.OverrideMetadata(typeof(RibbonButton), new FrameworkPropertyMetadata(RibbonCommandBinder.OnCommandChanged));
        }
    }

    public class RibbonSplitButton : Wr.RibbonSplitButton, IRibbonControl
    {
        static RibbonSplitButton()
        {
            CommandProperty.OverrideMetadata(typeof(RibbonSplitButton), new FrameworkPropertyMetadata(RibbonCommandBinder.OnCommandChanged));
        }
    }

    public class RibbonToggleSplitButton : RibbonSplitButton
    {
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register("IsChecked", typeof(bool), typeof(RibbonToggleSplitButton), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }
    }

    /// <summary>Button that opens a menu (the WPF 4.5 menu button), with the old Command of the label.</summary>
    public class RibbonDropDownButton : Wr.RibbonMenuButton, IRibbonControl
    {
        public static readonly DependencyProperty CommandProperty = RibbonCommandBinder.RegisterCommand(typeof(RibbonDropDownButton));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register("CommandParameter", typeof(object), typeof(RibbonDropDownButton));

        public static readonly DependencyProperty CommandTargetProperty =
            DependencyProperty.Register("CommandTarget", typeof(IInputElement), typeof(RibbonDropDownButton));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public IInputElement CommandTarget
        {
            get { return (IInputElement)GetValue(CommandTargetProperty); }
            set { SetValue(CommandTargetProperty, value); }
        }
    }

    public class RibbonMenuItem : Wr.RibbonMenuItem, IRibbonControl
    {
        static RibbonMenuItem()
        {
            CommandProperty.OverrideMetadata(typeof(RibbonMenuItem), new FrameworkPropertyMetadata(RibbonCommandBinder.OnCommandChanged));
        }
    }

    public class RibbonComboBox : Wr.RibbonComboBox, IRibbonControl
    {
        public static readonly DependencyProperty CommandProperty = RibbonCommandBinder.RegisterCommand(typeof(RibbonComboBox));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register("CommandParameter", typeof(object), typeof(RibbonComboBox));

        public static readonly DependencyProperty CommandTargetProperty =
            DependencyProperty.Register("CommandTarget", typeof(IInputElement), typeof(RibbonComboBox));

        /// <summary>Command of the combo box, which also gives it its label, images and tool tip.</summary>
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public IInputElement CommandTarget
        {
            get { return (IInputElement)GetValue(CommandTargetProperty); }
            set { SetValue(CommandTargetProperty, value); }
        }
    }

    public class RibbonComboBoxItem : ComboBoxItem, IRibbonControl
    {
    }

    public class RibbonLabel : Label, IRibbonControl
    {
    }

    public class RibbonSeparator : Wr.RibbonSeparator, IRibbonControl
    {
    }

    public class RibbonControlGroup : Wr.RibbonControlGroup, IRibbonControl
    {
        /// <summary>Controls of the group.</summary>
        public ItemCollection Controls
        {
            get { return Items; }
        }
    }

    public class RibbonApplicationMenu : Wr.RibbonApplicationMenu
    {
    }

    public class RibbonQuickAccessToolBar : Wr.RibbonQuickAccessToolBar
    {
        /// <summary>Items of the bar, as the old observable list.</summary>
        public new RibbonItemList<object> Items
        {
            get { return new RibbonItemList<object>(base.Items); }
        }

        /// <summary>When false, the user cannot add or remove commands of the bar.</summary>
        public bool CanUserCustomize { get; set; }
    }

    public class RibbonToolTip : Wr.RibbonToolTip
    {
        public RibbonToolTip()
        {
        }

        /// <summary>Tool tip showing the title, description and image of the command.</summary>
        public RibbonToolTip(RibbonCommand command)
        {
            if (command == null)
                return;
            SetBinding(TitleProperty, new Binding("ToolTipTitle") { Source = command });
            SetBinding(DescriptionProperty, new Binding("ToolTipDescription") { Source = command });
            SetBinding(ImageSourceProperty, new Binding("ToolTipImageSource") { Source = command });
            SetBinding(FooterTitleProperty, new Binding("ToolTipFooterTitle") { Source = command });
            SetBinding(FooterDescriptionProperty, new Binding("ToolTipFooterDescription") { Source = command });
            SetBinding(FooterImageSourceProperty, new Binding("ToolTipFooterImageSource") { Source = command });
        }
    }

    public class RibbonTitlePanel : Wr.Primitives.RibbonTitlePanel
    {
        /// <summary>The ribbon's skins define the separator brush of the contextual tab groups; without a skin
        /// at the application level, the panel carries the system's one.</summary>
        public RibbonTitlePanel()
        {
            var key = RibbonSkinResources.RibbonContextualTabSeparatorBrushKey;
            if (Application.Current == null || !Application.Current.Resources.Contains(key))
                Resources[key] = SystemColors.ControlDarkBrush;
        }
    }

    /// <summary>Keys of the resources that a ribbon skin defines.</summary>
    public static class RibbonSkinResources
    {
        private static readonly ComponentResourceKey _ribbonContextualTabSeparatorBrushKey =
            new ComponentResourceKey(typeof(RibbonSkinResources), "RibbonContextualTabSeparatorBrush");

        /// <summary>Key of the brush of the lines drawn between the contextual tab groups in the title bar.</summary>
        public static ResourceKey RibbonContextualTabSeparatorBrushKey
        {
            get { return _ribbonContextualTabSeparatorBrushKey; }
        }
    }

    /// <summary>Chooses the style of the items of a split button's menu; the default style unless a derived selector says otherwise.</summary>
    public class SplitButtonMenuItemStyleSelector : StyleSelector
    {
    }
}

namespace Microsoft.Windows.Controls.Ribbon.Primitives
{
    public class RibbonToggleButton : System.Windows.Controls.Ribbon.RibbonToggleButton, IRibbonControl
    {
        static RibbonToggleButton()
        {
            CommandProperty.OverrideMetadata(typeof(RibbonToggleButton), new FrameworkPropertyMetadata(RibbonCommandBinder.OnCommandChanged));
        }
    }
}
