/*
 * Queues property-change notifications for views and raises them later in one pass.
 * AddDelayedPropertyChanged records a view and property name in a static list shared by every
 * caller, skipping a pair already queued. RaiseDelayedPropertyChanged drains that list and raises
 * each notification on its view. Views are held through weak references, so a queued notification
 * does not keep its view alive, and one whose view has been collected is dropped without being
 * raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data.Internal;

namespace Lanlavik.Windows.Data.Internal
{
    internal static class DelayedPropertyChangedHelper
    {
        private static List<DelayedPropertyChanged> _delayedPropertyChangedList = new List<DelayedPropertyChanged>();

        internal static void AddDelayedPropertyChanged(String propertyName, IViewBaseInternal view)
        {
            // Duplicates are matched by view reference and by ordinal, case-sensitive property
            // name, so queuing "Name" twice for one view gives a single notification.
            foreach (DelayedPropertyChanged n in _delayedPropertyChangedList)
            {
                if (n.View == view && String.Equals(n.PropertyName, propertyName, StringComparison.Ordinal))
                {
                    return;
                }
            }
            _delayedPropertyChangedList.Add(new DelayedPropertyChanged(propertyName, view));
        }

        internal static void RaiseDelayedPropertyChanged(bool forceCanRaise = false)
        {
            // Iterates a copy, so entries can be removed as it goes. Entries queued by a handler
            // during this pass stay in the list for the next call. Each entry is removed before it
            // is raised, so one whose handler throws is not retried.
            foreach (DelayedPropertyChanged dpc in _delayedPropertyChangedList.ToList())
            {
                _delayedPropertyChangedList.Remove(dpc);
                if (dpc.View != null)
                {
                    if (forceCanRaise)
                    {
                        dpc.View.ForceCanRaiseProperty = true;
                    }
                    try
                    {
                        dpc.View.RaisePropertyChanged(dpc.PropertyName);
                    }
                    finally
                    {
                        // The flag is set back to false even when the raise throws.
                        if (forceCanRaise)
                        {
                            dpc.View.ForceCanRaiseProperty = false;
                        }
                    }
                }
            }
        }

        private class DelayedPropertyChanged
        {
            private WeakReference _view = null;
            internal DelayedPropertyChanged(String propertyName, IViewBaseInternal view)
            {
                this.PropertyName = propertyName;
                this.View = view;
            }

            internal String PropertyName
            {
                get;
                set;
            }

            internal IViewBaseInternal View
            {
                get
                {
                    return _view == null ? null : _view.Target as IViewBaseInternal;
                }
                set
                {
                    _view = new WeakReference(value);
                }
            }
        }
    }
}
