using System;
using System.Collections.Generic;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using System.Resources;
using System.ComponentModel;
using System.Reflection;
using Lanlavik.Data.Internal;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Tracks, per view, the property changes that were accepted by validation but not yet
    /// completed. AfterPropertyChange removes each entry, and a non-empty map means edits are still
    /// pending.
    /// </summary>
    internal static class PropertyChangeManager
    {
        #region Fields

        /// <summary>
        /// Dictionary of properties chnaging in error.
        /// A property is added in this dictionary during its changement (OnPropertyChanging event).
        /// The dictionary key is the view, the value is the current stack of PropertChangeInfo.
        /// </summary>
        private static Dictionary<object, List<PropertyChangeInfo>> _propertiesChanging = new Dictionary<object, List<PropertyChangeInfo>>();
        #endregion Fields

        #region Methods


        /// <summary>
        /// Called before any entity property change.
        /// </summary>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="view"></param>
        /// <param name="property"></param>
        /// <param name="value"></param>
        /// <returns>True if there is no error</returns>
        public static bool BeforePropertyChange<TValue>(object view, IUpdatablePropertyDescriptorInternal<TValue> property, TValue value)
        {
            string propertyName = property.Name;

            if (object.Equals(value, null))
            {
                IValuePropertyDescriptor pdValue = property as IValuePropertyDescriptor;
                if (pdValue != null && !pdValue.IsNullable)
                {
                    // Rejects null before any validation, for properties whose descriptor says
                    // they are not nullable.
                    throw new NotSupportedException(string.Format(System.Globalization.CultureInfo.CurrentCulture, "The property '{0}' does not accept null. Check the type of your property.", view.GetType().Name + "." + propertyName));
                }
            }

            IViewBaseInternal viewBase = view as IViewBaseInternal;
            PropertyChangingResult result = null;
            TValue oldValue = default(TValue);

            // Gets the previously edited item
            if (viewBase != null && viewBase.IsInitialized)
            {
                // Reading through the CLR property when it exists gets the value as a derived
                // class exposes it.
                PropertyInfo propertyInvokation = view.GetType().GetProperty(propertyName);
                if (propertyInvokation != null)
                {
                    // If the set happended on the inherited class, do not use the PropertyDescriptor because the set method will get called.
                    oldValue = (TValue)propertyInvokation.GetValue(view, null);
                }
                else
                {
                    oldValue = property.GetValue(view);
                }

                // Validation runs only for a real change, or when the descriptor wants
                // notifications on equal values. Old violations of the property are cleared first
                // so they are not kept alongside the new result.
                if (!CompareValues(oldValue, value) || property.ChangeNotificationOnSameValueIsSupported)
                {
                    BusinessViolationCollection propertyViolations = ((IViewBase)viewBase).PropertiesViolations[property.Name];

                    if (propertyViolations != null)
                    {
                        ClearPropertiesViolations(viewBase, propertyViolations);
                    }

                    result = property.OnChanging(view, oldValue, value);
                }
                else
                {
                    // If we set again the same value, we remove only warning violation bound to this property
                    if (viewBase != null && object.Equals(viewBase.PropertyChangingByVisual, propertyName))
                    {
                        BusinessViolationCollection propertyViolations = ((IViewBase)viewBase).PropertiesViolations[propertyName];
                        if (propertyViolations != null)
                        {
                            bool raiseProperty = false;
                            bool anyErrorViolationsFound = false;
                            for (int i = propertyViolations.Count - 1; i >= 0; i--)
                            {
                                BusinessViolation violation = propertyViolations[i];

                                if (violation is TechnicalViolationOnListViewChildren)
                                {
                                    // Do not purge this violation because it will never be deleted.
                                    continue;
                                }

                                if (violation.Level == BusinessViolationLevel.Error)
                                {
                                    anyErrorViolationsFound = true;
                                }
                                if (violation.Level == BusinessViolationLevel.Warning)
                                {
                                    propertyViolations.RemoveAt(i);
                                    raiseProperty = true;
                                }
                            }

                            if (!anyErrorViolationsFound)
                            {
                                ClearPropertiesViolations(viewBase, propertyViolations);
                            }

                            if (raiseProperty)
                            {
                                // The notification is forced even while raising is otherwise
                                // suppressed, and the flag is reset in finally so an exception
                                // cannot leave it set.
                                viewBase.ForceCanRaiseProperty = true;
                                try
                                {
                                    viewBase.RaisePropertyChanged(propertyName);
                                }
                                finally
                                {
                                    viewBase.ForceCanRaiseProperty = false;
                                }
                            }
                        }
                    }

                    // Skip business validations
                    return false;
                }
            }

            bool canChange = result == null || !result.Cancel;

            // Warning occurred ?
            if (canChange)
            {
                if (result != null)
                {
                    ValidationViewResult validationViewResult = result.ValidationViewResult;
                    bool error = false;

                    // Add validation result to the global business result : business context update
                    BusinessResult br = new BusinessResult();
                    // The view's violations are merged under its entity and property before being
                    // pushed to the business context.
                    br.EntitiesRef[viewBase.Entity].PropertiesRef[propertyName].Violations.Merge(validationViewResult.BusinessResult.AllViolations());
                    viewBase.ThrowBusinessResultInternal(br);

                    if (br.HasViolations())
                    {
                        viewBase.LastPropertyChangingInError = propertyName;
                    }

                    if (br.HasViolations(BusinessViolationLevel.Warning))
                    {
                        error = viewBase.PropertiesViolations[propertyName] != null && viewBase.PropertiesViolations[propertyName].Count > 0;
                        // Doit lever une exception si une violation est visualisable
                        if (error)
                        {
                            throw new ValidationViewException(((IDataErrorInfo)view)[property.Name]);
                        }
                        else
                        {
                            // Due to business calculations, others properties may have changed, we must notify it to the visual
                            // when the concerned property is modified and, when there is an error.
                            // we have to raise properties changes for all properties different from prop
                            if (viewBase.PropertiesViolations != null)
                            {
                                // Names are gathered first because raising PropertyChanged may
                                // change PropertiesViolations during the enumeration.
                                List<string> names = new List<string>();
                                foreach (BusinessViolationCollection bvc in viewBase.PropertiesViolations.Keys)
                                {
                                    if (!string.Equals(bvc.PropertyName, propertyName, StringComparison.Ordinal))
                                    {
                                        names.Add(bvc.PropertyName);
                                    }
                                }
                                // on raise après afin de ne pas modifier la collection lors du foreach
                                foreach (string name in names)
                                {
                                    viewBase.RaisePropertyChanged(name);
                                }
                            }

                            // Cas particulier des violations spécifiques hors IDATAERROR
                            // Qui peuvent être levées
                            if (!viewBase.DisablePropertyChangingError)
                            {
                                viewBase.DisplayViolationNotManagedVisuallyOnly();
                            }
                        }
                    }

                    if (error && br.HasViolations(BusinessViolationLevel.Warning))
                    {
                        return false;
                    }
                }


                // The new value is the same as the old one 
                if (CompareValues(oldValue, value)
                    && property.ChangeNotificationOnSameValueIsSupported)
                {
                    property.OnChanged(view, new PropertyChangeInfo(property, oldValue, value));

                    // Skip recursion for adapterbase collection
                    return false;
                }

                if (!_propertiesChanging.ContainsKey(view))
                {
                    _propertiesChanging.Add(view, new List<PropertyChangeInfo>());
                }

                // Only one pending entry per property name is kept, holding the first old value,
                // so nested sets of the same property keep the original value.
                if (!_propertiesChanging[view].Exists(pci => pci.PropertyName.Equals(propertyName)))
                {
                    _propertiesChanging[view].Add(new PropertyChangeInfo(property, oldValue, value));
                }
            }
            else
            {
                BusinessResult br = result.ValidationViewResult.BusinessResult;
                if (br.HasViolations(BusinessViolationLevel.Error))
                {
                    // A cancelled change with errors shows the first warning in a dialog, or the
                    // first error when there is no warning.
                    DialogBox.WarningDispatched((br.HasViolations(BusinessViolationLevel.Warning) ? br.AllWarnings() : br.AllErrors())[0].Message);
                }
            }
            return canChange;
        }

        /// <summary>
        /// List types with simple element types are compared by CompareObjects; every other type
        /// uses object.Equals.
        /// </summary>
        private static bool CompareValues<TValue>(TValue value1, TValue value2)
        {
            CompareObjects comparator = null;
            if (IsComparatorObjectCanBeUsed(typeof(TValue), out comparator))
            {
                return comparator.Compare(value1, value2);
            }
            else
            {
                return object.Equals(value1, value2);
            }
        }

        /// <summary>
        /// Teste si le type est un targettype bien connu de CompareObjects
        /// si oui, un comparateur est retourné.
        /// Ce type est le type d'element contenu par le type(il est recherché si le type est une liste)
        /// exemple : type Collection5<decimal>
        ///             comparator doit contenir le type CompareDecimal
        /// </summary>
        /// <param name="type"></param>
        /// <param name="comparator"></param>
        /// <returns></returns>
        private static bool IsComparatorObjectCanBeUsed(Type type, out CompareObjects comparator)
        {
            Requires.NotNull(type, "type");

            comparator = null;
            Type listItemsType = TypeHelper.GetListGenericTypeItemsType(type);
            if (listItemsType != null
                && CompareObjects.IsSimpleType(listItemsType))
            {
                comparator = new CompareObjects();
                return true;
            }
            return false;
        }

        private static void ClearPropertiesViolations(IViewBaseInternal viewBase, BusinessViolationCollection propertyViolations)
        {
            propertyViolations.Clear();
            viewBase.PropertiesViolations.Remove(propertyViolations);

            ValidationManager.CleanTechnicalViolationIfNecesssary(viewBase);
        }

        /// <summary>
        /// Called after any entity property change.
        /// </summary>
        /// <param name="property"></param>
        ///<param name="view"></param>
        public static void AfterPropertyChange<TValue>(object view, IUpdatablePropertyDescriptorInternal<TValue> property)
        {
            // Removes the pending entry for the property and drops the view once its list is
            // empty, so AreThereAnyChangingProperties becomes false again.
            if (_propertiesChanging.ContainsKey(view))
            {
                PropertyChangeInfo propertyChangeInfo = _propertiesChanging[view].Find(propChangedInfo => propChangedInfo.PropertyName.Equals(property.Name));
                if (propertyChangeInfo != null)
                {
                    _propertiesChanging[view].Remove(propertyChangeInfo);
                }
                if (_propertiesChanging[view].Count == 0)
                {
                    _propertiesChanging.Remove(view);
                }
            }
        }

        /// <summary>
        /// Gets the PropertyChangeInfo of a given property name.
        /// </summary>
        /// <param name="view"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static PropertyChangeInfo GetPropertyChangeInfo(object view, string propertyName)
        {
            if (_propertiesChanging.ContainsKey(view))
            {
                return _propertiesChanging[view].Find(
                     propChangeInfo => propChangeInfo.PropertyName.Equals(propertyName));
            }
            return null;
        }

        /// <summary>
        /// Gets a value indicating whether the panel is in the cancellating editing state or not.
        /// Returns value indicating whether the panel is in the cancellating editing state or not.
        /// </summary>
        public static bool AreThereAnyChangingProperties()
        {
            bool canCancelEdit = false;
            // Si au moins une propriete a encore sa valeurs mais n'est pas affectée à cause d'une erreur
            if (_propertiesChanging.Count > 0)
            {
                canCancelEdit = true;
            }
            return canCancelEdit;
        }

        #endregion Methods
    }
}
