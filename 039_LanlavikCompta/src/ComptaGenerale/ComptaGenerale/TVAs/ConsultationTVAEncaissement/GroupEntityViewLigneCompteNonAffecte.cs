/*
 * Groups unallocated account lines for display. It exposes them as typed items and builds a group
 * caption from the first item's account type.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Data;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVAEncaissement
{
    public class GroupEntityViewLigneCompteNonAffecte : GroupEntityViewBase
    {
        /// <summary>
        /// Liste d'elements 
        /// </summary>
        public IEnumerable<LigneCompteNonAffecteView> RecursiveItems
        {
            get {
                // The foreach casts each base item to LigneCompteNonAffecteView, so an item of
                // another type throws InvalidCastException.
                foreach (LigneCompteNonAffecteView view in base.RecursiveItems)
                    yield return view; 
            }
        }

        /// <summary>
        /// Libellé du groupe
        /// </summary>
        [DependOn(nameof(GroupName))]
        [DependOn(nameof(ItemsCount))]
        public string Caption
        {
            get {
                // Each call re-enumerates the base items. Only the first item's CompteType decides
                // the caption.
                if (RecursiveItems.Any() && RecursiveItems.First().CompteType.HasValue) { 
                    return EnumHelper.GetResourceString<TypeCompteNonAffecte>(RecursiveItems.First().CompteType.Value);
                }

                // Reached when the group is empty or its first item has no CompteType.
                return string.Empty;
            }
        }
    }
}
