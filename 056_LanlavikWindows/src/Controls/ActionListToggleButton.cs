/*
 * Each click that leaves the button checked asks CompleteActionsList subscribers for actions and
 * exposes them through Items. Handlers fill the event args' Actions, and the button copies them
 * into a fresh list and raises PropertyChanged for Items. Unchecking leaves the last list in
 * place.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Lanlavik.Windows.Controls
{
    public abstract class ActionListToggleButton : ToggleButton, INotifyPropertyChanged
    {
        public abstract ImageSource ActionListToggleButtonImage { get; }

        public abstract string ActionListToggleButtonToolTip { get; }


        public event EventHandler<CompleteActionsListEventArgs> CompleteActionsList;

        public ReadOnlyCollection<Windows.Input.Action> Items
        {
            // Each read wraps the current list in a new read-only view, so callers cannot add to
            // it.
            get { return new ReadOnlyCollection<Windows.Input.Action>(_items); }

        }

        private List<Windows.Input.Action> _items = new List<Windows.Input.Action>();

        protected override void OnClick()
        {
            // base.OnClick toggles IsChecked first, so the check below sees the state after this
            // click.
            base.OnClick();

            if (IsChecked.HasValue && IsChecked.Value)
            {
                var e = new CompleteActionsListEventArgs();

                if (CompleteActionsList != null)
                {
                    CompleteActionsList(null, e);
                }

                // A new list replaces the old one, so a null or empty Actions leaves Items empty.
                _items = new List<Windows.Input.Action>();

                if (e.Actions != null && e.Actions.Count > 0)
                {
                    _items.AddRange(e.Actions);
                }

                RaisePropertyChanged("Items");
            }

        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
