/*
 * Defines support types for a PAML designer: a context menu that holds a reference back to its
 * owning PamlDesignerControl, event argument classes that carry old and new values for data,
 * action and list id selections, and an item descriptor that pairs an entity type with an entity
 * view type. The three event argument classes derive from CancelEventArgs, so each carries a
 * Cancel flag.
 */
#region Usings


using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using Lanlavik.Transformer.Paml.Designer;
using Lanlavik.Transformer.Paml.Designer.Model;
using System.Windows.Markup;
#endregion

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    public class PropertyGridPropertyItemCustomContextMenu : ContextMenu
    {
        public PamlDesignerControl ParentPamlDesignerControl
        {
            get
            {
                return (PamlDesignerControl)GetValue(ParentPamlDesignerControlProperty);
            }
            set { SetValue(ParentPamlDesignerControlProperty, value); }
        }
        /// <summary>
        /// The default is null, so the menu has no parent control until one is set, and the
        /// property system rejects values that are not PamlDesignerControl.
        /// </summary>
        public readonly static DependencyProperty ParentPamlDesignerControlProperty = DependencyProperty.Register("ParentPamlDesignerControl", typeof(PamlDesignerControl), typeof(PropertyGridPropertyItemCustomContextMenu), new PropertyMetadata(null));
    }

    /// <summary>
    /// Inheriting CancelEventArgs lets a handler set Cancel to veto the change from OldDataValue to
    /// NewDataValue.
    /// </summary>
    public class DataSelectionEventArgs : CancelEventArgs
    { public ValueElement OldDataValue { get; set; }
        public ValueElement NewDataValue { get; set; }

        public AttributeBase SourceAttribute { get; set; }
    }

    public class ActionSelectionEventArgs : CancelEventArgs
    {
        public string OldAction { get; set; }
        public string NewAction { get; set; }

        public string ActionParameters { get; set; }
    }

    public class ListIdSelectionEventArgs : CancelEventArgs
    {
        public string OldListId { get; set; }
        public string NewListId { get; set; }
    }

    public class PamlDesignerItemDescriptor : PamlItemDescriptor
    {
        /// <summary>
        /// This overload leaves PamlName unassigned; only the public overload sets it.
        /// </summary>
        internal PamlDesignerItemDescriptor(System.Type entityType, System.Type entityViewType) 
        {
            base.EntityType = entityType;
            this.EntityViewType = entityViewType;
        }

        public PamlDesignerItemDescriptor(Type entityType, Type entityViewType, string pamlName) : this(entityType, entityViewType)
        {
            base.EntityType = entityType;
            this.EntityViewType = entityViewType;
            base.PamlName = pamlName;
        }

        public Type EntityViewType { get; set; }
    }
}
