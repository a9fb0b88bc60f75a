/*
 * Maps between the control-specific format state and the grid's format state, so that a
 * DisplayDataItemsControl's column formats and group descriptions are saved and restored through
 * the inherited grid behavior. Setting a state converts it to an ExtendedDataGridFormatState,
 * keeps it, and passes it to the base behavior. Reading a state wraps the base result and adds the
 * control's Name. Attaching an element shows its column settings.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Data.FormatState;

namespace Lanlavik.Windows.Controls
{
    public class DisplayDataItemsControlFormatStateBehavior : ExtendedDataGridFormatStateBehavior
    {

        /// <summary>
        /// Holds the state from the most recent set so that control_Loaded can apply it later; a
        /// later set replaces it.
        /// </summary>
        private ExtendedDataGridFormatState _currentFormat;

        protected override void OnElementAttached(FrameworkElement frameworkElement)
        {
            ((DisplayDataItemsControl)frameworkElement).ColumnsSettingsVisibility = Visibility.Visible;
        }

        protected override void SetFormatStateOverride(DependencyObject obj, FormatStateElementBase format)
        {
            DisplayDataItemsControl dic = obj as DisplayDataItemsControl;
            DisplayDataItemsControlFormatState ede = format as DisplayDataItemsControlFormatState;
            // The column and group collections are taken from the incoming state as they are, with
            // no new lists built here.
            _currentFormat = new ExtendedDataGridFormatState() { ColumnFormatStates = ede.ColumnFormatStates, GroupDescriptions = ede.GroupDescriptions };
            if (dic != null)
            {
                base.SetFormatStateOverride(dic, _currentFormat);
            }
            else
            {
                ((DisplayDataItemsControl)obj).Loaded += new RoutedEventHandler(control_Loaded);
            }
        }

        private void control_Loaded(object sender, RoutedEventArgs e)
        {
            DisplayDataItemsControl dic = sender as DisplayDataItemsControl;
            if (dic != null)
            {
                // Applies the kept state once the control has loaded, then detaches the handler so
                // that later Loaded events do not apply it again.
                SetFormatState(dic, _currentFormat);
                (sender as DisplayDataItemsControl).Loaded -= new RoutedEventHandler(control_Loaded);
            }
        }

        protected override FormatStateElementBase GetFormatStateOverride(DependencyObject obj)
        {
            DisplayDataItemsControl dic = obj as DisplayDataItemsControl;
            if (dic != null)
            {
                ExtendedDataGridFormatState fs = (ExtendedDataGridFormatState)base.GetFormatStateOverride(dic);
                // A null state from the base behavior stays null, so no name-only state is
                // produced.
                if (fs == null)
                    return null;
                return new DisplayDataItemsControlFormatState()
                {
                    ColumnFormatStates = fs.ColumnFormatStates,
                    GroupDescriptions = fs.GroupDescriptions,
                    Name = dic.Name
                };
            }
            else
            {
                // An element of another type gets an empty state with only its Name filled in.
                return new DisplayDataItemsControlFormatState() { ColumnFormatStates = new List<ExtendedDataGridColumnFormatState>(), GroupDescriptions = new List<string>(), Name = ((FrameworkElement)obj).Name };
            }
        }

        protected override Type InternalGetType()
        {
            return typeof(DisplayDataItemsControl);
        }
    }
}
