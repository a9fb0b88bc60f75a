/*
 * Keeps and replays snapshots of lookup parameter objects, and holds shared selection logic for
 * lookup modules. LookupParamsHelper maps each params object to one LookupParamsBackup. BackUp
 * records the current state, Restore writes it back, and ClearBackup drops it, so Restore does
 * nothing unless BackUp ran first for that instance. Each LookupParamsBackup stores view-value
 * properties, can keep an ObjectBackupManager for the saved object, and walks nested editable
 * objects recursively. LookupModuleHelper reads and changes a module's selected keys, keeps the
 * current manager's CanCommit up to date, and clears a multi-selection through each item's
 * IsSelected flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Lanlavik.Data;
using Lanlavik.Data.MetaData;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.Lookups.Internal
{
    /// <summary>
    /// Provides methods to save and restore ParamsView objects
    /// BackUp used to save state (on lookup open for instance)
    /// Restore used to restore the state (on lookup reset for instance)
    /// Main goal is to clear all collections like SubParams...
    /// </summary>
    internal static class LookupParamsHelper
    {
        /// <summary>
        /// Static and shared by every lookup. Each backed-up object stays referenced here until
        /// ClearBackup removes its entry.
        /// </summary>
        static readonly Dictionary<OwnedEditableObjectBase, LookupParamsBackup> _backupDictionary = new Dictionary<Lanlavik.Data.OwnedEditableObjectBase, LookupParamsBackup>();
        internal static void BackUp(OwnedEditableObjectBase lookupParamsView)
        {
            // The snapshot is built before the lookup, so calling BackUp again on the same object
            // replaces the older snapshot and the latest state wins.
            LookupParamsBackup backup = new LookupParamsBackup(lookupParamsView);
            if (_backupDictionary.ContainsKey(lookupParamsView))
            {
                _backupDictionary[lookupParamsView] = backup;
            }
            else
            {
                _backupDictionary.Add(lookupParamsView, backup);
            }
        }

        internal static void Restore(OwnedEditableObjectBase lookupParamsView)
        {
            if (_backupDictionary.ContainsKey(lookupParamsView))
            {
                // The entry is left in place, so the same snapshot can be restored again and again
                // until ClearBackup runs.
                _backupDictionary[lookupParamsView].Restore();
            }
        }

        internal static void ClearBackup(OwnedEditableObjectBase lookupParamsView)
        {
            if (_backupDictionary.ContainsKey(lookupParamsView))
            {
                // Calling this for an object with no backup is a no-op.
                _backupDictionary.Remove(lookupParamsView);
            }
        }
    }
    internal class LookupParamsBackup
    {
        /// <summary>
        /// The object whose state is captured; Restore writes back into this same instance.
        /// </summary>
        OwnedEditableObjectBase _objectToBackUp = null;
        /// <summary>
        /// Holds the value of each writable view-value property, keyed by its descriptor.
        /// </summary>
        Dictionary<PropertyDescriptor, object> _vvpDictionary = new Dictionary<PropertyDescriptor, object>();
        /// <summary>
        /// Holds snapshots of nested editable objects found in ordinary properties.
        /// </summary>
        List<LookupParamsBackup> _subBackupList = new List<LookupParamsBackup>();
        /// <summary>
        /// Stays null for nested snapshots, so Restore skips the entity step for them.
        /// </summary>
        ObjectBackupManager _memento = null;

        /// <summary>
        /// Top-level callers use the default true. Nested snapshots pass false, so only the root's
        /// GetObjectToSave result is managed by an ObjectBackupManager.
        /// </summary>
        internal LookupParamsBackup(OwnedEditableObjectBase lookupParamsView, bool manageEntity = true)
        {
            _objectToBackUp = lookupParamsView;
            if (manageEntity)
            {
                _memento = new ObjectBackupManager(_objectToBackUp.GetObjectToSave());
            }

            // Read-only descriptors are skipped below because SetValue could not put their values
            // back.
            PropertyDescriptorCollection pdCol = TypeDescriptor.GetProperties(_objectToBackUp);
            EditableAdapterMetaData meta = EditableAdapterMetaDataRepository.GetFor(_objectToBackUp.GetType());
            InputPropertyDescriptorBase inputPropertyDescriptor;
            foreach (PropertyDescriptor pd in pdCol)
            {
                if (!pd.IsReadOnly)
                {
                    object value = pd.GetValue(_objectToBackUp);

                    // Properties that the metadata marks as IViewValueProperty are stored by
                    // value. Other writable properties are recorded only when their value is an
                    // OwnedEditableObjectBase, and then only as a child snapshot.
                    if (meta.TryGetInputPropertyDescriptor(pd.Name, out inputPropertyDescriptor) && inputPropertyDescriptor is IViewValueProperty)
                    {
                        // If the same descriptor appears twice, the value read last is kept.
                        if (_vvpDictionary.ContainsKey(pd))
                        {
                            _vvpDictionary[pd] = value;
                        }
                        else
                        {
                            _vvpDictionary.Add(pd, value);
                        }
                    }
                    else if (value is OwnedEditableObjectBase)//for normal property
                    {
                        // The snapshot captures the child instance that is current now. Restore
                        // updates that instance and does not reassign the property.
                        _subBackupList.Add(new LookupParamsBackup((OwnedEditableObjectBase)value, false));
                    }
                }
            }
        }

        internal void Restore()
        {

            //Call RejectChanges on Entity
            if (_memento != null)
            {
                // The entity step runs first, so the view values and child snapshots restored next
                // are applied on top of it.
                _memento.Restore(false);
            }

            //Restores standard properties (not linked to an entity)
            foreach (PropertyDescriptor pd in _vvpDictionary.Keys)
            {
                // Writes back the exact value read at backup time.
                pd.SetValue(_objectToBackUp, _vvpDictionary[pd]);
            }

            //call self method on children objects
            foreach (LookupParamsBackup subBackup in _subBackupList)
            {
                // Children are restored depth-first, in the order the properties were listed.
                subBackup.Restore();
            }
        }
    }
    /// <summary>
    /// Helper 
    /// </summary>
    internal static class LookupModuleHelper
    {
        public static int GetSelectionCount<TKey>(ILookupModule module)
        {
            // A null key list counts as zero selected.
            if (module.SelectedKeys == null)
            {
                return 0;
            }
            return module.SelectedKeys.Count;
        }
        public static bool GetIsSelectedItem<TKey, TItem>(ILookupModule<TKey, TItem> module, TItem item)
        {
            return GetIsSelectedKey<TKey>(module, module.ItemToKey(item));
        }
        public static bool GetIsSelectedKey<TKey>(ILookupModule module, TKey key)
        {
            // The module must implement IInternalLookupModule, or the cast throws. A null
            // SelectedKeys reports false without touching FastSelectedKeys.
            return module.SelectedKeys != null && ((IInternalLookupModule)module).FastSelectedKeys.Contains(key);
        }

        public static void SetIsSelectedItem<TKey, TItem>(ILookupModule<TKey, TItem> module, TItem item, bool value)
        {
            TKey key = (TKey)module.ItemToKey(item);
            IInternalLookupModule internalModule = (IInternalLookupModule)module;
            // The uncommitted selection is created on demand, before any key is added or removed.
            bool UncommitedSelectedKeys_is_null = module.CurrentManager.UncommitedSelectedKeys == null;
            if (UncommitedSelectedKeys_is_null)
            {
                module.CurrentManager.UncommitedSelectedKeys = module.InitializeSelection(null);
            }
            // In single-selection mode, selecting an item clears the others first. Deselecting
            // never clears anything.
            if (value && !module.IsMultiSelection)
            {
                //for ISI160809, do not clear selection if value = false
                internalModule.ClearSelectedKeys();
            }
            Lanlavik.Windows.Data.IEntityViewBaseInternal iedi = item as IEntityViewBaseInternal;
            // When BeforePropertyChange returns false, the selection and CanCommit stay unchanged.
            if (PropertyChangeManager.BeforePropertyChange(iedi, iedi.IsSelectedProperty, value))
            {
                try
                {
                    bool contain = internalModule.FastSelectedKeys.Contains(key);
                    //for the nullable item with value key=null : we don't need to add the item on the list of selected item
                    //we just to do the clear list because for nullable selection, it exist a key against null which match with nullable item
                    //the code work if we comment the condition "!key.Equal..." but it gives that lookup isn't well written only to fill
                    //the selected item with Is_selected property. The synchronization has need to give the correct key (nullable key?)
                    if (module.IsNullable && value && key == null)
                    {
                        if (!module.IsMultiSelection)
                        {
                            internalModule.ClearSelectedKeys();
                        }
                    }
                    else
                    {
                        if (value && !contain)
                        {
                            // In a nullable lookup the item at index 0 is never added. For items
                            // [empty, A, B], selecting the first one stores no key.
                            if (!module.IsNullable || module.Items.IndexOf(item) != 0)
                            {
                                internalModule.AddToSelectedKeys(key);
                            }
                        }
                        else if (!value && contain)
                        {
                            internalModule.RemoveFromSelectedKeys(key);
                        }
                    }

                    if (iedi != null)
                    {
                        // Raises the IsSelected notification after the key list has changed, so
                        // listeners see the new state.
                        iedi.IsSelectedProperty.RaiseProperty(iedi);
                    }

                    Lookup lookup = module.CurrentManager.Control as Lookup;
                    // True when a Lookup control exists and its text changed since the last commit
                    // or it shows InForm, or the selection changed, or same-value notification is
                    // supported. An InForm Lookup can therefore always commit.
                    module.CurrentManager.CanCommit = !(lookup == null || !(lookup.SelectedTextChangedSinceLastCommit || lookup.DisplayMode == LookupDisplayMode.InForm)) || module.CurrentManager.SelectionChanged() || module.CurrentManager.ChangeNotificationOnSameValueIsSupported;
                }
                finally
                {
                    // Runs in finally, so it always pairs with a successful BeforePropertyChange,
                    // even if the body throws.
                    PropertyChangeManager.AfterPropertyChange(iedi, iedi.IsSelectedProperty);
                }
            }
        }

        /// <summary>
        /// The key-based variant raises no property-change notifications and has no nullable or
        /// index-0 handling. It checks SelectedKeys, not FastSelectedKeys.
        /// </summary>
        public static void SetIsSelectedKey<TKey>(ILookupModule module, TKey key, bool value)
        {
            if (module.CurrentManager.UncommitedSelectedKeys == null)
            {
                module.CurrentManager.UncommitedSelectedKeys = module.InitializeSelection(null);
            }
            IInternalLookupModule internalModule = (IInternalLookupModule)module;
            if (value && !module.IsMultiSelection)
            {
                internalModule.ClearSelectedKeys();
            }

            bool contain = module.SelectedKeys.Contains(key);
            if (value && !contain)
            {
                internalModule.AddToSelectedKeys(key);
            }
            else if (!value && contain)
            {
                internalModule.RemoveFromSelectedKeys(key);
            }

            // Unlike the item variant, this ignores the Lookup control's text and display mode.
            module.CurrentManager.CanCommit = module.CurrentManager.SelectionChanged() || module.CurrentManager.ChangeNotificationOnSameValueIsSupported;
        }

        public static void ClearSelection(ILookupModule module)
        {
            // Only a multi-selection with at least one key is cleared; a single selection is left
            // as is.
            if (module == null || module.SelectedKeys == null)
                return;

            if (module.IsMultiSelection && module.SelectedKeys.Count > 0)
            {
                IOwnedEditableObjectBase lp = module as IOwnedEditableObjectBase;
                if (lp == null)
                {
                    return;
                }

                if (lp.IsEditing)
                {
                    // A pending edit is ended before clearing starts.
                    lp.EndEdit();
                }

                // Refreshes are held until the using block disposes, so the items are not
                // refreshed once per deselection.
                using (lp.DeferRefresh())
                {
                    IInternalLookupModule internalLookupModule = module as IInternalLookupModule;
                    try
                    {
                        if (internalLookupModule != null)
                        {
                            // Set for the whole loop and reset in finally, even if an IsSelected
                            // setter throws.
                            internalLookupModule.DeferRemoveSelectedKeys = true;
                        }
                        foreach (object item in module.Items)
                        {
                            // Stops walking the items once no keys remain.
                            if (module.SelectedKeys.Count == 0)
                            {
                                break;
                            }
                            ISelectableObject selectable = item as ISelectableObject;
                            if (selectable != null)
                            {
                                // Clearing goes through each item's IsSelected, so any selection
                                // logic behind that setter runs. Items that are not
                                // ISelectableObject are skipped.
                                selectable.IsSelected = false;
                            }
                        }
                    }
                    finally
                    {
                        if (internalLookupModule != null)
                        {
                            internalLookupModule.DeferRemoveSelectedKeys = false;
                        }
                    }


                }

            }
        }
    }
}
