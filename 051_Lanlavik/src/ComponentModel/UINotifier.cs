/*
 * Event source whose subscribers are held weakly: each handler is stored as a weak reference to
 * its target plus its method and delegate type, and a fresh delegate is rebuilt at every call.
 * Notify walks handlers from newest to oldest, dropping those whose target has been collected or
 * reports IsAlive false, and invokes the rest with the handler's own target as sender.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Lanlavik.ComponentModel
{
    public class UINotifier<TEventArgs> : DescriptableObjectBase
        where TEventArgs : EventArgs
    {
        List<DelegateReference> _notifiedDelegates = new List<DelegateReference>();

        public UINotifier() : base()
        {

        }

        /// <summary>
        /// Removal compares rebuilt delegates by target and method and drops only the most recently
        /// added match; a handler whose target was collected can no longer be matched.
        /// </summary>
        public event EventHandler<TEventArgs> Notified
        {
            add
            {
                var reference = new DelegateReference(value);
                _notifiedDelegates.Add(reference);
            }
            remove
            {
                for (int i = _notifiedDelegates.Count - 1; i >= 0; i--)
                {
                    if (_notifiedDelegates[i].Action == value)
                    {
                        _notifiedDelegates.RemoveAt(i);
                        return;
                    }
                }
            }
        }

        public void Notify(TEventArgs args)
        {
            EventHandler<TEventArgs> @delegate = null;
            IIsAliveProvider notifiedObject = null;
            // Walking backwards lets RemoveAt run inside the loop without skipping the next entry.
            for (int i = _notifiedDelegates.Count - 1; i >= 0; i--)
            {
                @delegate = _notifiedDelegates[i].Action as EventHandler<TEventArgs>;
                notifiedObject = _notifiedDelegates[i].Target as IIsAliveProvider;
                if ((notifiedObject != null && notifiedObject.IsAlive == false)
                    || @delegate == null)
                {
                    _notifiedDelegates.RemoveAt(i);
                }
                else
                {
                    // The sender passed is the subscriber's own target, not this notifier; it is
                    // null for static handlers.
                    @delegate(_notifiedDelegates[i].Target, args);
                }
            }
        }

        class DelegateReference
        {
            WeakReference _targetReference = null;
            MethodInfo _method = null;
            readonly Type _delegateType = null;

            public DelegateReference(Delegate @delegate)
            {
                _targetReference = new WeakReference(@delegate.Target);
                _method = @delegate.Method;
                _delegateType = @delegate.GetType();
            }

            /// <summary>
            /// Static methods are rebuilt with no target and so stay subscribed; instance methods
            /// are rebuilt only while the target is alive, otherwise null is returned and Notify
            /// drops the entry.
            /// </summary>
            Delegate TryGetDelegate()
            {
                if (_method.IsStatic)
                {
                    return Delegate.CreateDelegate(_delegateType, null, _method);
                }
                else if (this.Target != null)
                {
                    return Delegate.CreateDelegate(_delegateType, this.Target, _method);
                }
                return null;
            }

            public Delegate Action
            {
                get
                {
                    return TryGetDelegate();
                }
            }

            public object Target
            {
                get
                {
                    if (_targetReference != null)
                    {
                        return _targetReference.Target;
                    }
                    return null;
                }
            }
        }
    }
}
