/*
 * Defines violations whose subclasses decide, for each UI element, whether that element handles
 * them. TechnicalViolationOnListViewChildren gathers the children of a list whose properties are
 * in violation under one error-level violation. A dictionary maps each child to the set of its
 * property names. AddChildrenInViolation fills that set, and RefreshChildrenInViolation prunes it
 * and drops the child once its set is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using System.Windows;
using System.Collections.ObjectModel;

namespace Lanlavik.Windows.Data.Internal
{
    internal abstract class TechnicalViolation : BusinessViolation
    {
        protected TechnicalViolation(int violationError, string[] idResource, Lanlavik.Data.EntityKey entityRefKey, String propertyName, BusinessViolationLevel level, ResourceTypes rt, params object[] arguments) : base(violationError, idResource, entityRefKey, propertyName, level, rt, arguments) { }
        protected TechnicalViolation(int violationError, String idResource, Lanlavik.Data.EntityKey entityRefKey, String propertyName, BusinessViolationLevel level, ResourceTypes rt, params object[] arguments) : base(violationError, idResource, entityRefKey, propertyName, level, rt, arguments) { }
        /// <summary>
        /// Returns true when the given element is one that handles this violation.
        /// </summary>
        public abstract bool IsComponentHandleViolation(FrameworkElement component);
    }


    internal class TechnicalViolationOnListViewChildren : TechnicalViolation
    {
        internal const string TechnicalMessage = "ElementsListInError";
        private readonly Dictionary<IOwnedBindableObjectBase, HashSet<string>> _childrenInViolation = new Dictionary<IOwnedBindableObjectBase, HashSet<string>>();
        /// <summary>
        /// Built lazily over the same dictionary, so it reflects later additions and removals
        /// without being rebuilt.
        /// </summary>
        private ReadOnlyDictionary<IOwnedBindableObjectBase, HashSet<String>> _readOnlyChildrenInViolation;

        internal ReadOnlyDictionary<IOwnedBindableObjectBase, HashSet<String>> ChildrenInViolation
        {
            get
            {
                if (_readOnlyChildrenInViolation == null)
                {
                    _readOnlyChildrenInViolation = new ReadOnlyDictionary<IOwnedBindableObjectBase, HashSet<String>>(_childrenInViolation);
                }
                return _readOnlyChildrenInViolation;
            }
        }

        public TechnicalViolationOnListViewChildren(IOwnedBindableObjectBase childSourceInError, String propertyName)
            : base(-1, TechnicalMessage, null, childSourceInError.OwnerPropertyName, BusinessViolationLevel.Error, ResourceTypes.Framework)
        {
            this.AddChildrenInViolation(childSourceInError, propertyName);
        }

        public void AddChildrenInViolation(IOwnedBindableObjectBase childSourceInViolation, String propertyName)
        {
            HashSet<string> hs;
            // Looks up through the read-only view but writes to the underlying dictionary, which
            // that view wraps.
            if (!ChildrenInViolation.TryGetValue(childSourceInViolation, out hs))
            {
                hs = new HashSet<string>();
                _childrenInViolation.Add(childSourceInViolation, hs);
            }
            if (!hs.Contains(propertyName))
            {
                hs.Add(propertyName);
            }
        }

        public void RefreshChildrenInViolation(IOwnedBindableObjectBase childSourceInViolation)
        {
            HashSet<string> hs;
            if (ChildrenInViolation.TryGetValue(childSourceInViolation, out hs))
            {
                if (hs.Any())
                {
                    IViewBase ci = childSourceInViolation as IViewBase;
                    if (ci != null)
                    {
                        // Starts from every recorded name and removes those still among the
                        // child's current violation keys, leaving the names no longer in
                        // violation. For example, recorded {Name, Age} with only Age still
                        // violated leaves {Name}, so hs becomes {Age}.
                        HashSet<string> hsToRemove = new HashSet<string>(hs);
                        foreach (var keyValProp in ci.PropertiesViolations.Keys)
                        {
                            if (hs.Contains(keyValProp.PropertyName))
                            {
                                hsToRemove.Remove(keyValProp.PropertyName);
                            }
                        }
                        foreach (string propToRemove in hsToRemove)
                        {
                            hs.Remove(propToRemove);
                        }
                    }
                }
                // A child that is not an IViewBase is not pruned, and it is removed only if its
                // set is already empty.
                if (hs.IsEmpty())
                {
                    _childrenInViolation.Remove(childSourceInViolation);
                }
            }
        }

        #region Surcharges de TechnicalViolation
        public override bool IsComponentHandleViolation(FrameworkElement component)
        {
            // Only the two DataGrid types and ExtendedTabControl handle this violation; any other
            // element returns false.
            return component is Microsoft.Windows.Controls.DataGrid || component is System.Windows.Controls.DataGrid || component is Lanlavik.Windows.Controls.ExtendedTabControl;
        }
        #endregion
    }
}
