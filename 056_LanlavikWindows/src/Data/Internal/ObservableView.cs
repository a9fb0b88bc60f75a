/*
 * Adapts an inner list that raises collection and property change notifications, and re-raises
 * those notifications from this ListView. Property changes pass through under the same property
 * name. Collection changes are rebuilt with each entity swapped for its adapter from
 * AdapterFactory, while the original indices are kept. Changes that arrive while IsNotify is set
 * are dropped.
 */
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;

using Lanlavik.Data;
using System;

namespace Lanlavik.Windows.Data.Internal
{
    class ObservableView<TEntityView> : ListView<TEntityView>, INotifyPropertyChanged where TEntityView : OwnedEditableObjectBase
    {
        protected override void Initialize(IList innerList)
        {
            base.Initialize(innerList);

            // Direct casts, so the inner list has to implement both interfaces; Initialize
            // subscribes to each of them.
            INotifyCollectionChanged notifyCollectionChanged = (INotifyCollectionChanged)innerList;
            if (notifyCollectionChanged != null)
            {
                notifyCollectionChanged.CollectionChanged += notifyCollectionChanged_CollectionChanged;
            }

            INotifyPropertyChanged notifyPropertyChanged = (INotifyPropertyChanged)innerList;
            if (notifyPropertyChanged != null)
            {
                notifyPropertyChanged.PropertyChanged += new PropertyChangedEventHandler(notifyPropertyChanged_PropertyChanged);
            }
        }

        void notifyPropertyChanged_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Rebuilds the event arguments so listeners receive adapters rather than entities. Add and
        /// Remove carry only the first item and keep the original starting index. Replace and Move
        /// adapt the whole item lists. Reset carries no items.
        /// </summary>
        void notifyCollectionChanged_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!IsNotify) // Sinon earse tous les graphes : Arrrrrg ...
            {
                NotifyCollectionChangedEventArgs arg;
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        arg = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, AdapterFactory.GetAdapter(e.NewItems[0], this), e.NewStartingIndex);
                        break;
                    case NotifyCollectionChangedAction.Remove:
                        arg = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, AdapterFactory.GetAdapter(e.OldItems[0], this), e.OldStartingIndex);
                        break;
                    case NotifyCollectionChangedAction.Replace:
                        arg = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, AdapterFactory.GetAdapters(e.NewItems, this), AdapterFactory.GetAdapters(e.OldItems, this), e.NewStartingIndex);
                        break;
                    case NotifyCollectionChangedAction.Move:
                        arg = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Move, AdapterFactory.GetAdapters(e.NewItems, this), e.NewStartingIndex, e.OldStartingIndex);
                        break;
                    case NotifyCollectionChangedAction.Reset:
                        arg = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
                        break;
                    default:
                        throw new Exception("Strange");
                }

                // Passes the inner list as the sender, together with the rebuilt arguments.
                OnCollectionChanged(sender, arg);
            }
        }
    }
}
