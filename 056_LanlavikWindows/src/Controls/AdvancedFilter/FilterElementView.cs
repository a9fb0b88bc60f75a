using System;
using System.Linq;
using System.Windows;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.Controls.AdvancedFilter
{
    /// <summary>
    /// Vue d'un élément de filtre évolué : une condition (Filter) ou un groupe de conditions (Group),
    /// et l'opérateur qui le lie à l'élément suivant de sa liste.
    /// </summary>
    public class FilterElementView : EntityViewBase<FilterElement>
    {
        public static readonly EntityInstanceProperty<FilterElement, FilterElementView> FilterElementViewInstanceProperty = new EntityInstanceProperty<FilterElement, FilterElementView>();

        public static readonly EntityValueProperty<FilterElement, FilterElementView, Guid> IdProperty = new EntityValueProperty<FilterElement, FilterElementView, Guid>("Id");

        public static readonly EntityReferenceProperty<FilterElement, FilterElementView, Filter, FilterView> FilterProperty
            = new EntityReferenceProperty<FilterElement, FilterElementView, Filter, FilterView>("Filter");

        public static readonly EntityReferenceProperty<FilterElement, FilterElementView, FilterGroup, FilterGroupView> GroupProperty
            = new EntityReferenceProperty<FilterElement, FilterElementView, FilterGroup, FilterGroupView>("Group");

        public static readonly EntityValueProperty<FilterElement, FilterElementView, Operator?> OperatorProperty = new EntityValueProperty<FilterElement, FilterElementView, Operator?>("Operator");

        /// <summary>
        /// Identifiant de l'élément.
        /// </summary>
        public Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Condition de l'élément (null pour un groupe).
        /// </summary>
        public FilterView Filter
        {
            get { return GetValue<FilterView>(FilterProperty); }
        }

        /// <summary>
        /// Groupe de conditions de l'élément (null pour une condition).
        /// </summary>
        public FilterGroupView Group
        {
            get { return GetValue<FilterGroupView>(GroupProperty); }
        }

        /// <summary>
        /// Opérateur qui lie l'élément au suivant de sa liste.
        /// </summary>
        public Operator? Operator
        {
            get { return GetValue(OperatorProperty); }
            set { SetValue(OperatorProperty, value); }
        }

        /// <summary>
        /// Le bouton d'ajout d'une condition ne s'affiche que sur le dernier élément de sa liste.
        /// </summary>
        public Visibility AddNewFilterElementVisibility
        {
            get { return IsLastOfOwner() ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// L'opérateur ne se choisit que lorsqu'un élément suit celui-ci dans sa liste.
        /// </summary>
        public RightType OperatorRightType
        {
            get { return IsLastOfOwner() ? RightType.Hidden : RightType.Update; }
        }

        /// <summary>
        /// La partie droite d'un groupe (son lien au groupe suivant) ne s'affiche que lorsqu'un
        /// élément le suit.
        /// </summary>
        public RightType GroupBlocRightType
        {
            get { return Group == null || IsLastOfOwner() ? RightType.Hidden : RightType.Update; }
        }

        /// <summary>
        /// Indique si l'élément est complet : sa condition nomme un champ et un critère, ou son groupe
        /// est complet.
        /// </summary>
        public bool IsValid()
        {
            return Group != null
                ? IsValidGroup(Group)
                : Filter != null && !string.IsNullOrEmpty(Filter.FilterFieldId) && Filter.Criterion.HasValue;
        }

        /// <summary>
        /// Indique si le groupe de l'élément est complet : il a au moins une condition et chacune de
        /// ses conditions (ou de ses sous-groupes) nomme un champ et un critère.
        /// </summary>
        public bool IsGroupValid()
        {
            return IsValidGroup(Group);
        }

        private static bool IsValidGroup(FilterGroupView group)
        {
            if (group == null || group.Filters == null || group.Filters.Count == 0)
            {
                return false;
            }
            return group.Filters.All(element =>
                element.Group != null
                    ? IsValidGroup(element.Group)
                    : element.Filter != null && !string.IsNullOrEmpty(element.Filter.FilterFieldId) && element.Filter.Criterion.HasValue);
        }

        /// <summary>
        /// Signale le changement de visibilité du bouton d'ajout d'une condition.
        /// </summary>
        public void RaiseAddNewFilterElementVisibility()
        {
            RaisePropertyChanged("AddNewFilterElementVisibility");
        }

        /// <summary>
        /// Signale le changement du droit de la partie droite du groupe.
        /// </summary>
        public void RaiseGroupBlocRightType()
        {
            RaisePropertyChanged("GroupBlocRightType");
        }

        /// <summary>
        /// Signale le changement du droit de l'opérateur.
        /// </summary>
        public void RefreshOperatorRightType()
        {
            RaisePropertyChanged("OperatorRightType");
        }

        private bool IsLastOfOwner()
        {
            var owner = Owner as ListView<FilterElementView>;
            return owner == null || owner.Count == 0 || owner[owner.Count - 1] == this;
        }
    }
}
