/*
 * Stores weak-event handlers for one FrameworkElement and is attached to that element through an
 * attached dependency property. GetHandlers only hands out a stored handler when the event's
 * sender can be reached from the element's DataContext by following the Owner chain. The
 * Initialized, Loaded and Unloaded handlers only move the subscription between the element's
 * Loaded and Unloaded events. At any time exactly one of those two is subscribed.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Data;

namespace Lanlavik.Windows.Data.Internal
{
    internal class FrameworkElementHandlersRepository : Lanlavik.ComponentModel.IHandlersRepository
    {
        internal static FrameworkElementHandlersRepository GetHandlersRepository(DependencyObject obj)
        {
            return (FrameworkElementHandlersRepository) obj.GetValue(HandlersRepositoryProperty);
        }

        internal static void SetHandlersRepository(DependencyObject obj, FrameworkElementHandlersRepository value)
        {
            obj.SetValue(HandlersRepositoryProperty, value);
        }

        /// <summary>
        /// Registered with no change callback; ViewEvent reads it, and when it is empty creates one
        /// repository per element and sets it.
        /// </summary>
        internal static readonly DependencyProperty HandlersRepositoryProperty =
            DependencyProperty.RegisterAttached("HandlersRepository",
                typeof(FrameworkElementHandlersRepository),
                typeof(FrameworkElementHandlersRepository),
                new UIPropertyMetadata((PropertyChangedCallback)null));

        /// <summary>
        /// Holds one delegate per event, keyed by WeakEvent.Index; a removed handler stays as a
        /// null entry.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<int, System.Delegate> _handlers = new Dictionary<int, Delegate>();
        private FrameworkElement _owner;

        internal FrameworkElementHandlersRepository(FrameworkElement owner)
        {
            _owner = owner;
            // An element that is already initialized gets its Unloaded subscription at once;
            // otherwise the subscription waits until Initialized fires, and that handler then
            // unsubscribes itself.
            if (_owner.IsInitialized)
            {
                _owner.Unloaded += new RoutedEventHandler(fe_Unloaded);
            }
            else
            {
                _owner.Initialized += new EventHandler(fe_Initialized);
            }
        }

        void fe_Initialized(object sender, EventArgs e)
        {
            _owner.Unloaded += new RoutedEventHandler(fe_Unloaded);
            _owner.Initialized -= new EventHandler(fe_Initialized);            
        }

        void fe_Loaded(object sender, RoutedEventArgs e)
        {
            _owner.Loaded -= new RoutedEventHandler(fe_Loaded);
            _owner.Unloaded += new RoutedEventHandler(fe_Unloaded);
        }

        /// <summary>
        /// Swaps the subscription from Unloaded to Loaded; fe_Loaded swaps it back, so the two
        /// alternate.
        /// </summary>
        void fe_Unloaded(object sender, RoutedEventArgs e)
        {
            _owner.Loaded += new RoutedEventHandler(fe_Loaded);
            _owner.Unloaded -= new RoutedEventHandler(fe_Unloaded);
        }

        #region Lanlavik.ComponentModel.IHandlersRepository Membres

        public void GetHandlers(Lanlavik.ComponentModel.WeakEvent staticEvent, object sender, ref List<Delegate> result)
        {
            if (_owner != null || _owner.IsLoaded)
            {
                // Passes the element's current DataContext, so the relation is checked again on
                // each raise.
                if (HasRelationWith((object)_owner.DataContext, sender))
                {
                    var handler = _handlers[staticEvent.Index];
                    if (handler != null) result.Add(handler);
                }
            }
        }

        /// <summary>
        /// Returns true when there is no DataContext or when source is not an
        /// OwnedBindableObjectBase. Otherwise it walks up Owner: for an item owned by a collection
        /// that is owned by the DataContext, the second step matches and returns true. An item with
        /// a null Owner returns false.
        /// </summary>
        private bool HasRelationWith(object dataContext, object source)
        {
            if (dataContext == null) return true;
            OwnedBindableObjectBase obj = source as OwnedBindableObjectBase;
            if (obj == null) return true; // On considere qu'un parent controle n'est pas attaque au graphe
            if (dataContext == source) return true;

            if (obj != null)
            {
                if (obj.Owner == null) return false;

                return HasRelationWith(dataContext, obj.Owner);
            }
            else return false;
        }

        public void AddHandler(Lanlavik.ComponentModel.WeakEvent staticEvent, Delegate handler)
        {
            // Replaces any delegate already stored for this event, so only the latest handler
            // added per event is kept.
            _handlers[staticEvent.Index] = handler;
        }

        public void RemoveHandler(Lanlavik.ComponentModel.WeakEvent staticEvent, Delegate handler)
        {
            // Stores null instead of removing the key, so GetHandlers finds the entry and skips
            // it.
            _handlers[staticEvent.Index] = null;
        }

        #endregion
    }
}
