/*
 * Lets a ListBox of messaging-provider tiles work with a Guid key. A change to SelectedItem writes
 * the provider's Id (or Guid.Empty) into SelectedKey, and a change to SelectedKey looks the
 * provider up through the module's ProviderFromId. DataContext must be a MessagingParameterView,
 * because both callbacks cast it.
 */
using Lanlavik.Data;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Lanlavik.Windows.Messaging
{
    internal class TileSelector : ListBox
    {
        public static readonly DependencyProperty SelectedKeyProperty;
        static TileSelector()
        {
            // Two-way by default, so a binding on SelectedKey writes the chosen provider's Id back
            // to the item without needing Mode=TwoWay.
            SelectedKeyProperty = DependencyProperty.Register("SelectedKey",
                typeof(Guid), typeof(TileSelector),
                new FrameworkPropertyMetadata(Guid.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    new PropertyChangedCallback(SelectedKeyChanged)));

            // Overrides SelectedItem metadata only for this type, adding the callback that copies
            // the selection into SelectedKey.
            Selector.SelectedItemProperty.OverrideMetadata(typeof(TileSelector), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(SelectedItemChanged)));
        }

        private static void SelectedItemChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var tileSelector = (TileSelector)sender;
            var newProvider = (MessagingProvider)e.NewValue;

            var messagingParameterView = (MessagingParameterView)tileSelector.DataContext;

            if (messagingParameterView != null)
            {
                // Starts editing the view before the key changes, so the provider choice lands on
                // an item that is being edited.
                if (!messagingParameterView.IsEditing)
                {
                    messagingParameterView.BeginEdit();
                }

                if (newProvider != null)
                {
                    tileSelector.SelectedKey = newProvider.Id;
                }
                else
                {
                    tileSelector.SelectedKey = Guid.Empty;
                }
            }
        }

        public Guid SelectedKey
        {
            get
            {
                return (Guid)GetValue(SelectedKeyProperty);
            }
            set
            {
                SetValue(SelectedKeyProperty, value);
            }
        }

        private static void SelectedKeyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var tileSelector = (TileSelector)sender;
            var newMessagingProviderID = (Guid)e.NewValue;

            var messagingParameterView = (MessagingParameterView)tileSelector.DataContext;

            // A non-empty key selects the provider returned by ProviderFromId; Guid.Empty clears
            // the selection.
            if (!newMessagingProviderID.IsEqual(Guid.Empty))
            {
                tileSelector.SelectedItem = ((MessagingConfigurationWizardModule)messagingParameterView.Module).ProviderFromId(newMessagingProviderID);
            }
            else
            {
                tileSelector.SelectedItem = null;
            }
        }
    }
}
