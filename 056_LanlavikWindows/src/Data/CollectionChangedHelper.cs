/*
 * Listens to a source collection's change notifications and raises them again through its own
 * CollectionChanged event, merging runs of single-item adds or removes into one notification. The
 * constructor attaches OnCollectionChanged to the source. That handler queues Add and Remove
 * changes in shared pending fields and schedules a flush on the current dispatcher, while Reset,
 * Replace and Move are raised at once. LaunchCollectionChangedEvent turns the pending state into a
 * ListViewNotifyCollectionChangedEventArgs and clears it. It then passes the arguments through the
 * optional BeforeCollectionChanged filter to the subscribers and finally to
 * AfterCollectionChanged. Owner and source are held only through weak references.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Threading;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// This class implement his own CollectionChangedEventHandler to group events when a collection is deeply modified
    /// At moment, it's only specialized to manage source collection modification. But in cas of destination collection modification events can by managed with the concept 
    /// of the simplest event (see http://msdn.microsoft.com/en-us/library/windows/desktop/ms752945.aspx#the_simpler_events). In this cas we have to change this helper
    /// to manage this two modification
    /// </summary>
    public class CollectionChangedHelper
    {
        /// <summary>
        /// Weak references, so the helper does not keep the owner or the source alive; the matching
        /// properties return null once a target is collected.
        /// </summary>
        private WeakReference _collectionSourceOwner;
        private WeakReference _collectionSource;
        /// <summary>
        /// Subscriber delegate chain; while it is null, incoming changes are ignored and no pending
        /// state builds up.
        /// </summary>
        private NotifyCollectionChangedEventHandler _collectionChanged;

        /// <summary>
        /// Optional hooks around each raised notification; the Before hook can veto a notification
        /// by returning false.
        /// </summary>
        private Func<NotifyCollectionChangedEventArgs, bool> _beforeCollectionChanged = null;
        private Action<NotifyCollectionChangedEventArgs> _afterCollectionChanged = null;

        #region Private data/BackgroundOperation for CollectionChanged event
        /// <summary>
        /// Pending batch state, shared by OnCollectionChanged, CheckCollectionChanged and
        /// LaunchCollectionChangedEvent. A null action means no batch is pending, and the index is
        /// -1 when the state is cleared. The operation is the scheduled flush, if there is one.
        /// </summary>
        private DispatcherOperation _notifyCollectionChangedDispatcherOperation;
        private NotifyCollectionChangedAction? _notifyCollectionChangedAction = null;
        private System.Collections.IList _notifyCollectionChangedItemList = null;
        private int _notifyCollectionChangedStartingIndex = -1;
        private bool _notifyCollectionChangedPersistLastRowSelected = false;
        #endregion

        #region Constructors...

        /// <summary>
        /// Initializes a new instance of the <see cref="CollectionChangedHelper"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="collectionSource">The collection source.</param>
        /// <exception cref="System.ArgumentNullException">CollectionSource</exception>
        public CollectionChangedHelper(object owner, INotifyCollectionChanged collectionSource)
        {
            if (collectionSource == null)
            {
                throw new ArgumentNullException("collectionSource");
            }

            this.CollectionSourceOwner = owner;
            // When the owner is itself the source, no handler is attached here, and changes reach
            // the helper only through direct calls to the public OnCollectionChanged.
            if (owner != collectionSource)
            {
                this.CollectionSource = collectionSource;
            }
        }

        #endregion

        
        /// <summary>
        /// Gets the owner of collection.
        /// </summary>
        /// <value>The collection source owner.</value>
        public object CollectionSourceOwner
        {
            get
            {
                if (_collectionSourceOwner != null)
                {
                    return _collectionSourceOwner.Target;
                }
                return null;
            }
            private set
            {
                if (value == null)
                {
                    _collectionSourceOwner = null;
                }
                else
                {
                    _collectionSourceOwner = new WeakReference(value);
                }
            }
        }
        
        /// <summary>
        /// Gets the List view owner.
        /// </summary>
        /// <value>The List view owner.</value>
        private IListViewInternal ListViewOwner
        {
            get
            {
                // Casts the weakly held owner; the result is null when the owner is null or has
                // been collected.
                return (IListViewInternal)this.CollectionSourceOwner;
            }
        }

        /// <summary>
        /// Gets or sets the collection source.
        /// </summary>
        /// <value>The collection source.</value>
        public INotifyCollectionChanged CollectionSource
        {
            get
            {
                if (_collectionSource != null)
                {
                    return (INotifyCollectionChanged)_collectionSource.Target;
                }
                return null;
            }
            private set
            {
                // Reads the old target before retargeting, so the subscription swap below can
                // detach from it.
                INotifyCollectionChanged oldCollection = _collectionSource != null ? _collectionSource.Target as INotifyCollectionChanged : null;
                INotifyCollectionChanged newCollection = value;

                // An existing weak reference is reused and retargeted rather than replaced.
                if (_collectionSource != null)
                {
                    if (oldCollection != newCollection)
                    {
                        _collectionSource.Target = newCollection;
                    }
                }
                else
                {
                    _collectionSource = new WeakReference(value);
                }

                // Handlers move only when the instance actually changes, so setting the same
                // collection twice does not subscribe twice.
                if (oldCollection != newCollection)
                {
                    CollectionSourceChanged(oldCollection, newCollection);
                }
            }
        }

        /// <summary>
        /// Collections the source changed.
        /// </summary>
        /// <param name="oldCollection">The old collection.</param>
        /// <param name="newCollection">The new collection.</param>
        private void CollectionSourceChanged(INotifyCollectionChanged oldCollection, INotifyCollectionChanged newCollection)
        {
            if (oldCollection != null)
            {
                oldCollection.CollectionChanged -= OnCollectionChanged;
            }

            if (newCollection != null)
            {
                newCollection.CollectionChanged += OnCollectionChanged;
            }
        }

        /// <summary>
        /// Called when [collection changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        /// <exception cref="System.NotSupportedException">e.Action</exception>
        /// <exception cref="System.ArgumentNullException">e</exception>
        /// <exception cref="System.NotSupportedException">e.Action</exception>
        public void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            // With no subscribers, the change is dropped and nothing is queued.
            if (_collectionChanged != null)
            {
                // Flushes a pending Add or Remove batch first when this change has a different
                // action. Batches therefore never mix actions, and a Reset, Replace or Move always
                // follows any queued items.
                this.CheckCollectionChanged(e.Action);

                switch (e.Action)
                {
                    // Add batches grow only by one item placed right after the batch. For example,
                    // with a pending add at index 5 holding 2 items, a single add at 7 joins,
                    // while one at 9 or a two-item add flushes first. Remove batches grow only by
                    // one item removed at the same starting index, because later items shift down:
                    // removes at 3, 3 and 3 take what were items 3, 4 and 5.
                    case NotifyCollectionChangedAction.Add:
                    case NotifyCollectionChangedAction.Remove:

                        // A change that does not extend the pending batch is sent on its own first.
                        if (_notifyCollectionChangedAction != null &&
                            (e.Action == NotifyCollectionChangedAction.Add
                                ? (e.NewItems.Count != 1 || e.NewStartingIndex != _notifyCollectionChangedStartingIndex + _notifyCollectionChangedItemList.Count)
                                : (e.OldItems.Count != 1 || e.OldStartingIndex != _notifyCollectionChangedStartingIndex)))
                        {
                            LaunchCollectionChangedEvent();
                        }

                        // Starts a new batch from this event and copies all of its items, which
                        // may be several when the event did not qualify to join.
                        if (_notifyCollectionChangedAction == null)
                        {
                            if (e.Action == NotifyCollectionChangedAction.Add)
                            {
                                _notifyCollectionChangedAction = e.Action;
                                _notifyCollectionChangedStartingIndex = e.NewStartingIndex;
                                _notifyCollectionChangedItemList = new System.Collections.Generic.List<object>();

                                foreach (object o in e.NewItems)
                                {
                                    _notifyCollectionChangedItemList.Add(o);
                                }
                            }
                            else if (e.Action == NotifyCollectionChangedAction.Remove)
                            {
                                _notifyCollectionChangedAction = e.Action;
                                _notifyCollectionChangedStartingIndex = e.OldStartingIndex;
                                _notifyCollectionChangedItemList = new System.Collections.Generic.List<object>();

                                // Whether the list view was updating its selection is captured
                                // once, when a remove batch starts, and travels with the batch as
                                // PersistLastRowSelected.
                                if (ListViewOwner != null)
                                {
                                    _notifyCollectionChangedPersistLastRowSelected = ListViewOwner.UpdatingSelection;
                                }

                                foreach (object o in e.OldItems)
                                {
                                    _notifyCollectionChangedItemList.Add(o);
                                }
                            }
                            else
                            {
                                throw new NotSupportedException(e.Action.ToString());
                            }
                        }
                        else
                        {
                            // Joining events carry exactly one item, as checked above, so only
                            // index 0 is taken.
                            if (_notifyCollectionChangedAction == NotifyCollectionChangedAction.Add)
                            {
                                _notifyCollectionChangedItemList.Add(e.NewItems[0]);
                            }
                            else
                            {
                                _notifyCollectionChangedItemList.Add(e.OldItems[0]);
                            }
                        }

                        Action runCollectionChanged = new Action(() =>
                        {
                            // Set the operation to null to avoid the abort in the LaunchCollectionChangedEvent
                            _notifyCollectionChangedDispatcherOperation = null;
                            LaunchCollectionChangedEvent();
                        });

                        // Abort the older dispatcher
                        if (_notifyCollectionChangedDispatcherOperation != null)
                        {
                            _notifyCollectionChangedDispatcherOperation.Abort();
                            _notifyCollectionChangedDispatcherOperation = null;
                        }
                        // BeginInvoke on the calling thread's dispatcher defers the flush, so
                        // later synchronous changes can still join the batch. Because each joining
                        // change replaces the scheduled operation, the batch is raised once, after
                        // the last change in a run.
                        _notifyCollectionChangedDispatcherOperation = Dispatcher.CurrentDispatcher.BeginInvoke(runCollectionChanged, System.Windows.Threading.DispatcherPriority.Send);
                        break;

                    case NotifyCollectionChangedAction.Reset:
                        // Reset is never batched. Any pending batch was already flushed by
                        // CheckCollectionChanged, so the reset is raised with a null item list and
                        // index -1.
                        _notifyCollectionChangedAction = e.Action;
                        this.LaunchCollectionChangedEvent();
                        break;

                    case NotifyCollectionChangedAction.Replace:
                    case NotifyCollectionChangedAction.Move:
                        // Replace and Move are raised at once with the event's new starting index
                        // and are never merged with other changes.
                        _notifyCollectionChangedAction = e.Action;
                        _notifyCollectionChangedStartingIndex = e.NewStartingIndex;
                        this.LaunchCollectionChangedEvent();
                        break;
                }
            }
        }

        /// <summary>
        /// Flushes only a pending Add or Remove batch, and only when the incoming action differs; a
        /// change with the same action is left to the joining checks in OnCollectionChanged.
        /// </summary>
        public void CheckCollectionChanged(NotifyCollectionChangedAction newAction)
        {
            if (_collectionChanged != null)
            {
                if (_notifyCollectionChangedAction != null && ((_notifyCollectionChangedAction == NotifyCollectionChangedAction.Add || _notifyCollectionChangedAction == NotifyCollectionChangedAction.Remove) && _notifyCollectionChangedAction != newAction))
                {
                    // If another action is coming, launch collctionChangedEvent immediatly
                    LaunchCollectionChangedEvent();
                }
            }
        }

        /// <summary>
        /// Precondition: an action must be pending, because its Value is read. The arguments are
        /// built before the pending state is cleared. Clearing, which also aborts any scheduled
        /// flush, happens before the handlers run, so changes made by a handler start a fresh batch
        /// instead of altering the one being sent.
        /// </summary>
        public void LaunchCollectionChangedEvent()
        {
            if (_collectionChanged != null)
            {
                var args = new ListViewNotifyCollectionChangedEventArgs(_notifyCollectionChangedAction.Value, _notifyCollectionChangedItemList, _notifyCollectionChangedStartingIndex,
                                                                        _notifyCollectionChangedPersistLastRowSelected);

                // Clean collection data on launch collectionChanged Event
                CleanTemporaryDataForCollectionChangedEvent();

                // A false result from BeforeCollectionChanged suppresses both the subscribers and
                // AfterCollectionChanged.
                if (BeforeCollectionChanged == null || BeforeCollectionChanged.Invoke(args))
                {
                    // The owner, not the helper, is passed as the sender; it is null if the owner
                    // has been collected.
                    _collectionChanged(this.CollectionSourceOwner, args);

                    if (AfterCollectionChanged != null)
                    {
                        AfterCollectionChanged.Invoke(args);
                    }
                }
            }
        }

        public Func<NotifyCollectionChangedEventArgs, bool> BeforeCollectionChanged
        {
            get { return _beforeCollectionChanged; }
            set { _beforeCollectionChanged = value; }
        }

        public Action<NotifyCollectionChangedEventArgs> AfterCollectionChanged
        {
            get { return _afterCollectionChanged; }
            set { _afterCollectionChanged = value; }
        }

        /// <summary>
        /// Occurs when [collection changed].
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            add
            {
                _collectionChanged += value;
            }
            remove
            {
                _collectionChanged -= value;

                // When the last subscriber leaves, any pending batch and any scheduled flush are
                // discarded rather than sent.
                if (_collectionChanged == null)
                {
                    CleanTemporaryDataForCollectionChangedEvent();
                }
            }
        }

        /// <summary>
        /// Cleans the temporary data for collection changed event.
        /// </summary>
        private void CleanTemporaryDataForCollectionChangedEvent()
        {
            // Aborting first keeps a queued flush from running after the state has been reset.
            if (_notifyCollectionChangedDispatcherOperation != null)
            {
                _notifyCollectionChangedDispatcherOperation.Abort();
                _notifyCollectionChangedDispatcherOperation = null;
            }

            _notifyCollectionChangedAction = null;
            _notifyCollectionChangedItemList = null;
            _notifyCollectionChangedStartingIndex = -1;
            _notifyCollectionChangedPersistLastRowSelected = false;
        }
    }
}
