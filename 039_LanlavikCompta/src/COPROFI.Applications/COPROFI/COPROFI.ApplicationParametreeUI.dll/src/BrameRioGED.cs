using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    /// <summary>
    /// Implémentation pour les enummeration d'BrameRio
    /// </summary>
    public static class BramerioLookup
    {
        #region Blocage

        #region BlockCollectionChangedProperty

        /// <summary>
        /// Set while the lookup's keys are being written back into the collection, so that the
        /// CollectionChanged handler does not feed the keys back in a loop.
        /// </summary>
        public static readonly DependencyProperty BlockCollectionChangedProperty =
            DependencyProperty.RegisterAttached("BlockCollectionChanged", typeof(Boolean), typeof(BramerioLookup), new PropertyMetadata(false));

        public static bool GetBlockCollectionChanged(DependencyObject obj)
        {
            return (bool)obj.GetValue(BlockCollectionChangedProperty);
        }

        public static void SetBlockCollectionChanged(DependencyObject obj, bool value)
        {
            obj.SetValue(BlockCollectionChangedProperty, value);
        }
        #endregion

        #region SelectedItemsProperty

        /// <summary>
        /// Collection of selected views kept in step with the lookup's SelectedKeys in both
        /// directions.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.RegisterAttached("SelectedItems", typeof(ListView<DynamicView>), typeof(BramerioLookup), new PropertyMetadata(null, SelectedItemsChanged));

        public static ListView<DynamicView> GetSelectedItems(DependencyObject obj)
        {
            return (ListView<DynamicView>)obj.GetValue(SelectedItemsProperty);
        }
        public static void SetSelectedItems(DependencyObject obj, ListView<DynamicView> value)
        {
            obj.SetValue(SelectedItemsProperty, value);
        }

        private static void SelectedItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is Lookup lookup)
            {
                // SelectedKeys is bound two-way to InternalSelectedKeys, so changes made in the
                // lookup reach InternalSelectedKeysChanged.
                Binding binding = new Binding
                {
                    Source = lookup,
                    Mode = BindingMode.TwoWay,
                    Path = new PropertyPath(BramerioLookup.InternalSelectedKeysProperty)
                };
                lookup.SetBinding(Lookup.SelectedKeysProperty, binding);

                ListView<DynamicView> selectedItems = BramerioLookup.GetSelectedItems(lookup);

                if (selectedItems != null)
                {
                    // Specification customisee dans la Revue 9341 - § 'Détachement'
                    foreach (var i in selectedItems)
                    {
                        // Each item is flagged with the detachment relation without entering edit
                        // mode.
                        i.SetValueWithoutEdit(i.GetDynamicEntityValueProperty(ColumnDescriptionDynamicEntity.DetachementRelation), true);
                    }
                    // The initial keys come from the items, in the collection's order.
                    lookup.SelectedKeys = selectedItems.Select(i => DynamicViewHelper.ObtenirInstanceClasseMetierPeriodeInstanceId(i.Entity)).ToList();

                    // A handler is added on each assignment and never removed, so replacing the
                    // collection leaves the old handler attached.
                    selectedItems.CollectionChanged += (s, arc) =>
                    {
                        if (!(BramerioLookup.GetBlockCollectionChanged(lookup)))
                        {
                            lookup.SelectedKeys = BramerioLookup.GetSelectedItems(lookup).Select(i => DynamicViewHelper.ObtenirInstanceClasseMetierPeriodeInstanceId(i.Entity)).ToList();
                        }
                    };
                }
            }
        }
        #endregion

        #region InternalSelectedKeysProperty

        public static readonly DependencyProperty InternalSelectedKeysProperty =
            DependencyProperty.RegisterAttached("InternalSelectedKeys", typeof(IList<Guid>), typeof(BramerioLookup), new PropertyMetadata(new List<Guid>(), InternalSelectedKeysChanged));

        public static IList<Guid> GetInternalSelectedKeys(DependencyObject obj)
        {
            return (IList<Guid>)obj.GetValue(InternalSelectedKeysProperty);
        }
        public static void SetInternalSelectedKeys(DependencyObject obj, IList<Guid> value)
        {
            obj.SetValue(InternalSelectedKeysProperty, value);
        }

        private static void InternalSelectedKeysChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is Lookup lookup)
            {
                // The block flag is reset in finally so that an exception cannot leave the
                // collection permanently cut off from the lookup.
                BramerioLookup.SetBlockCollectionChanged(lookup, true);
                try
                {
                    // On synchronise la collection s'il s'agit d'une séléction multiple.
                    if (lookup.Kind is DynamicLookupKind lkKind)
                    {
                        // On réécrit complètement la collection, sinon,soit la collection de la view affecté ou la collection cote Lookup n'est pas la bonne list (comportement BUG)

                        ListView<DynamicView> selectedItems = BramerioLookup.GetSelectedItems(lookup);
                        IList<Guid> val = BramerioLookup.GetInternalSelectedKeys(lookup);
                        FenetreConteneurItemModule module = BramerioLookup.GetModule(lookup);

                        // Nothing is synchronized without a collection, an owning view and a
                        // module.
                        if (selectedItems?.Owner is DynamicView dynamicView && module != null)
                        {
                            // On supprime toutes les valeurs non sélectionnées dans la liste avant de refaire l'alimentation
                            // => Pour garder l'ordre de sélection dans la liste
                            selectedItems.RemoveWhere(i => !(val.Contains(DynamicViewHelper.ObtenirInstanceClasseMetierPeriodeInstanceId(i.Entity))));

                            var newInternalSelectedKeys = new List<Guid>();

                            // On ajoute les clés qui n'était pas dans la liste résultant de la désélection
                            foreach (var identifiant in val)
                            {
                                // Si il existe déjà, on ne l'ajoute pas pour garder l'ordre
                                if (!selectedItems.Any(i => DynamicViewHelper.ObtenirInstanceClasseMetierPeriodeInstanceId(i.Entity).IsEqual(identifiant)))
                                {
                                    DynamicEntity entity = DynamicLookupBrameRioDataProvider.KeyToEntity(lkKind.ListId, identifiant, module.FournisseurValeur, DynamicViewHelper.ObtenirInstanceClasseMetierPeriodeInstanceId(dynamicView), module.DefinitionEcran);                                    
                                    // Only entities actually added are kept among the keys, so a
                                    // rejected add drops its key.
                                    if (selectedItems.AddEntityWithoutMove(entity.DeepCopy()) >= 0)
                                    {
                                        newInternalSelectedKeys.Add(identifiant);
                                    }
                                }
                                else
                                {
                                    newInternalSelectedKeys.Add(identifiant);
                                }
                            }
                            // Keys are rewritten only when the membership differs; order alone
                            // triggers no change, which avoids a loop through the two-way binding.
                            if (newInternalSelectedKeys.Except(val).Any() || val.Except(newInternalSelectedKeys).Any())
                            {
                                lookup.SelectedKeys = newInternalSelectedKeys;
                            }
                        }
                    }
                }
                finally
                {
                    BramerioLookup.SetBlockCollectionChanged(lookup, false);
                }
            }
        }
        #endregion

        #endregion

        #region Module

        #region ModuleProperty

        public static readonly DependencyProperty ModuleProperty =
            DependencyProperty.RegisterAttached("Module", typeof(FenetreConteneurItemModule), typeof(BramerioLookup), new PropertyMetadata(null, ModuleChanged));

        public static FenetreConteneurItemModule GetModule(DependencyObject obj)
        {
            return (FenetreConteneurItemModule)obj.GetValue(ModuleProperty);
        }
        public static void SetModule(DependencyObject obj, FenetreConteneurItemModule value)
        {
            obj.SetValue(ModuleProperty, value);
        }

        private static void ModuleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A lookup with no Kind yet gets no subscription.
            if (d is Lookup lookup && (lookup.Kind != null))
            {
                FenetreConteneurItemModule module = BramerioLookup.GetModule(lookup);
                if (module != null)
                {
                    // Each assignment of a non-null module adds a subscription; assigning again
                    // does not remove the earlier one.
                    UILookupModuleBase<DynamicLookupModule, DynamicEntity, DynamicView, Guid, DynamicEntity, DynamicView>.LookupEvents[lookup].Initialize += module.DynamicLookup_Initialize;
                }
            }
        }
        #endregion

        #endregion

    }
}
