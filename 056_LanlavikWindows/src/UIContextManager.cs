/*
 * Keeps one process-wide manager that stores the current UI context per context type and notifies
 * views bound to it. Views register per context type as weak references paired with a property
 * descriptor, so registration does not keep a view alive, and dead entries are pruned whenever a
 * list is walked. A proposed change is first offered to every live descriptor through CanChange,
 * where any one can cancel. Change then stores a frozen clone as the application-scope default and
 * calls OnChanged on each descriptor in registration order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows
{
	internal class UIContextManager
	{
        #region Singleton
        
        /// <summary>
        /// Created lazily by the first read of Instance.
        /// </summary>
        private static UIContextManager _instance = null;

        internal static UIContextManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new UIContextManager();
                }

                return _instance;
            }
        }

        #endregion


        /// <summary>
        /// Static and shared, it holds the UIContextPresenter objects that carry the current
        /// context of each type, looked up by their application-scope description.
        /// </summary>
        private static ObjectContext _context = new ObjectContext(null);


        /// <summary>
        /// Returns the Context of the application-scope presenter for TContextType, or
        /// default(TContextType) when no description exists for that presenter type.
        /// </summary>
        internal TContextType GetDefaultContext<TContextType>()
            where TContextType : UIContextBase<TContextType>, new()
        {
            IObjectDescription<UIContextPresenter<TContextType>> description;
            description = ObjectDescriptionHelper.GetDescription<UIContextPresenter<TContextType>>(ObjectScope.Application);
            
            return description == null
                ? default(TContextType)
                : _context.InstanceFor<UIContextPresenter<TContextType>>(description).Context;
        }

        #region Register/UnRegister

        /// <summary>
        /// Keyed by the runtime type of the context object, not by a generic argument; a key is
        /// removed once Unregister or GetRelations leaves its list empty.
        /// </summary>
        private Dictionary<Type, List<ViewAndPropertyDescriptor>> _uiContextRelations = new Dictionary<Type, List<ViewAndPropertyDescriptor>>();

        /// <summary>
        /// Adds the pair unless an equal one (same descriptor, same view) is already listed, then
        /// walks the list with an empty action only to drop entries whose view has been collected.
        /// </summary>
        internal void Register(IUIContext uiContext, object associatedObject, IUIContextValuePropertyDescriptor descriptor)
        {
            List<ViewAndPropertyDescriptor> weakRelations;
            if (!_uiContextRelations.TryGetValue(uiContext.GetType(), out weakRelations))
            {
                weakRelations = new List<ViewAndPropertyDescriptor>();
                _uiContextRelations.Add(uiContext.GetType(), weakRelations);
            }

            ViewAndPropertyDescriptor vpd = new ViewAndPropertyDescriptor(associatedObject, descriptor);

            if (!weakRelations.Contains(vpd))
            {
                weakRelations.Add(vpd);
            }

            CheckRelationsAndDoAction(weakRelations, (i, target) => { });
        }

        /// <summary>
        /// For each context type, removes at most one entry whose view is associatedObject; since
        /// the walk starts at the end, that is the most recently added match.
        /// </summary>
        internal void Unregister(object associatedObject)
        {
            List<ViewAndPropertyDescriptor> relations = null;
            // Keys are copied first because the loop removes dictionary entries.
            foreach (Type type in _uiContextRelations.Keys.ToList())
            {
                relations = _uiContextRelations[type];
                bool objectRemoved = false;
                CheckRelationsAndDoAction(
                    relations
                    , (i, target) =>
                        {
                            if (!objectRemoved && target == associatedObject)
                            {
                                // Removing at i is safe because CheckRelationsAndDoAction walks
                                // downward and never revisits higher indexes.
                                relations.RemoveAt(i);
                                objectRemoved = true;
                            }
                        });

                if (relations.Count == 0)
                {
                    _uiContextRelations.Remove(type);
                }
            }
        }

        /// <summary>
        /// Returns the live entries for the context's runtime type in registration order, or null
        /// when that type has no entry.
        /// </summary>
        private object[] GetRelations(IUIContext newContext)
        {
            object[] relations;
            List<ViewAndPropertyDescriptor> weakRelations;
            if (!_uiContextRelations.TryGetValue(newContext.GetType(), out weakRelations))
            {
                return null;
            }


            // Sized before pruning, so slots left by dead entries stay null and are filtered out
            // below.
            relations = new object[weakRelations.Count];
            int iRelationCount = 0;
            CheckRelationsAndDoAction(
                weakRelations
                , (i, target) =>
                {
                    // Filling from the back keeps registration order even when pruning shrinks the
                    // list mid-walk: with [A, B, C] and C dead, C is removed (Count 2), B goes to
                    // slot 1, A to slot 0, and slot 2 stays null.
                    relations[weakRelations.Count - 1 - iRelationCount] = weakRelations[i];
                    iRelationCount++;
                });

            // If pruning emptied the list, the key is removed and an empty array, not null, is
            // returned.
            if (weakRelations.Count == 0)
            {
                _uiContextRelations.Remove(newContext.GetType());
            }


            var returnArray = relations.Where(item => item != null).ToArray();
            return returnArray;
        }

        /// <summary>
        /// Walks from the last index to the first, removing dead entries and passing the index and
        /// live view to action; going backward lets both this method and the action remove the
        /// current index without skipping any entry.
        /// </summary>
        private void CheckRelationsAndDoAction(
            List<ViewAndPropertyDescriptor> weakRelations
            , Action<int, object> action)
        {
            for (int i = weakRelations.Count - 1; i >= 0; --i)
            {
                object target = weakRelations[i].ViewRef.Target;
                // Parfois, il existe encore une reférence vers l'objet dans la WeakReference alors que l'objet a été détruit.
                // => tests supplémentaires sur le garbage collection de l'objet en utilisant "IsAlive"
                // (le teste "IsAlive" ne peut pas être fait dans le cas d'une WeakReference avec TrackResuresrrection = true
                // -> voir les informations https://msdn.microsoft.com/fr-fr/library/ms403864(v=vs.110).aspx
                IIsAliveProvider objectWithIsAlive = target as IIsAliveProvider;
                if (target == null || (objectWithIsAlive != null && !objectWithIsAlive.IsAlive))
                {
                    weakRelations.RemoveAt(i);
                    continue;
                }

                action(i, target);
            }
        }

        #endregion

        #region Try/Can/Change

        /// <summary>
        /// Applies newContext only when CanChange allows it and returns whether it was applied.
        /// </summary>
        internal bool TryChange<TContextType>(TContextType newContext)
            where TContextType : UIContextBase<TContextType>, new()
        {
            bool result=false;

            // The assignment keeps CanChange's answer so it is returned whether or not Change
            // runs.
            if (result = CanChange<TContextType>(newContext))
            {
                Change<TContextType>(newContext);
            }
            
            return result;        
        }

        /// <summary>
        /// Asks each live descriptor in registration order whether moving from the current default
        /// to newContext is allowed; the first result with Cancel set ends the loop with false, and
        /// with no registrations the answer is true.
        /// </summary>
        internal bool CanChange<TContextType>(TContextType newContext)
            where TContextType : UIContextBase<TContextType>, new()
        {
            bool result = true;
            object[] relations = GetRelations(newContext);
            if (relations != null)
            {
                foreach (ViewAndPropertyDescriptor vpd in relations)
                {
                    object view = vpd.ViewRef.Target;
                    if (vpd.PropertyDescriptor != null && view != null)
                    {
                        PropertyChangingResult propertiesResult = vpd.PropertyDescriptor.OnChanging(view, GetDefaultContext<TContextType>(), newContext);
                        if (propertiesResult != null && propertiesResult.Cancel)
                        {
                            result = false;
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Does not consult CanChange, so cancellation only applies when callers go through
        /// TryChange.
        /// </summary>
        internal void Change<TContextType>(TContextType newContext)
            where TContextType : UIContextBase<TContextType>, new()
        {
            // Fork a clone of the newContext to be sure the internal objects are never the same 
            // so within a call, the reference comparaison can not be done.
            TContextType contextClone;
            contextClone = newContext.Clone();
            contextClone.Freeze();

            // The presenter's Context is what GetDefaultContext returns afterwards.
            _context
                .InstanceFor<UIContextPresenter<TContextType>>(ObjectDescriptionHelper.GetDescription<UIContextPresenter<TContextType>>(ObjectScope.Application))
                .Context = contextClone;

            UIContextBase<TContextType>.DefaultContextInitialized = true;

            // Lookup uses newContext's runtime type, but each descriptor receives the clone, with
            // null in the old-value slot.
            object[] relations = GetRelations(newContext);
            if (relations != null)
            {
                foreach (ViewAndPropertyDescriptor vpd in relations)
                {
                    object view = vpd.ViewRef.Target;
                    if (vpd.PropertyDescriptor != null && view != null)
                    {
                        IUpdatablePropertyDescriptor desc = vpd.PropertyDescriptor;
                        desc.OnChanged(view, new PropertyChangeInfo(desc, null, contextClone));
                    }
                }
            }
            
        }


        #endregion

        #region ViewAndPropertyDescriptor

        /// <summary>
        /// Pairs a weakly referenced view with the descriptor notified when its context changes.
        /// </summary>
        internal class ViewAndPropertyDescriptor
        {
            internal ViewAndPropertyDescriptor(object view, IUIContextValuePropertyDescriptor descriptor)
            {
                ViewRef = new WeakReference(view);
                PropertyDescriptor = descriptor;
            }

            internal WeakReference ViewRef { get; set; }
            internal IUIContextValuePropertyDescriptor PropertyDescriptor { get; set; }

            /// <summary>
            /// Entries are equal when they hold the same descriptor reference and point at the same
            /// view; Register's Contains relies on this, and two entries whose views were both
            /// collected also match since both targets are null.
            /// </summary>
            public override bool Equals(object obj)
            {
                ViewAndPropertyDescriptor other = obj as ViewAndPropertyDescriptor;
                if (other == null)
                {
                    return false;
                }

                bool propertyDescriptorComparaison = this.PropertyDescriptor == other.PropertyDescriptor;
                bool viewRefComparaison = this.ViewRef != null && other.ViewRef != null && this.ViewRef.Target == other.ViewRef.Target;

                return propertyDescriptorComparaison && viewRefComparaison;
            }

            /// <summary>
            /// Returns the default reference hash; the list lookups here use Equals alone.
            /// </summary>
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        #endregion
    }
}
