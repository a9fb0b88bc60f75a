/*
 * Wraps one primitive list item as an editable view whose Value is stored through a shared
 * EntityValueProperty. The static constructor attaches one Changing handler and one Changed
 * handler to that property for every instance of a given TPrimitive. Each handler finds the view's
 * owning ListPrimitiveView and, if there is one, forwards the event so the list can pass it on to
 * its property descriptor. Views without such an owner forward nothing.
 */
using System;
using Lanlavik.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.Data
{
    public class PrimitiveView<TPrimitive> : EntityViewBase<PrimitiveEntity<TPrimitive>>, IPrimitiveViewInternal
    {
        #region PropertyDescription

        //Property and field

        public static readonly EntityValueProperty<PrimitiveEntity<TPrimitive>, PrimitiveView<TPrimitive>, TPrimitive> ValueProperty =
                                            new EntityValueProperty<PrimitiveEntity<TPrimitive>, PrimitiveView<TPrimitive>, TPrimitive>("Value");

        /// <summary>
        /// Runs once per closed generic type, so the handlers are attached once per TPrimitive
        /// rather than once per instance.
        /// </summary>
        static PrimitiveView()
        {
            ValueProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<PrimitiveEntity<TPrimitive>, PrimitiveView<TPrimitive>, TPrimitive>>(ValueProperty_Changing);
            ValueProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<PrimitiveEntity<TPrimitive>, PrimitiveView<TPrimitive>, TPrimitive>>(ValueProperty_Changed);
        }

        /// <summary>
        /// This public parameterless constructor is the one ListPrimitiveView installs as its
        /// collection view's item constructor.
        /// </summary>
        public PrimitiveView()
        {
        }

        /// <summary>
        /// Evènement propre au ItemView permettant de switcher sur son parcourEntite le changement de valeur.
        /// </summary>
        private static void ValueProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<PrimitiveEntity<TPrimitive>, PrimitiveView<TPrimitive>, TPrimitive> e)
        {
            // Views that are not owned by a primitive list skip forwarding.
            ListPrimitiveView<TPrimitive> list = e.EntityView.OwnerListPrimitiveView;
            if (list != null)
            {
                list.OnItemChanged(e);
            }
        }

        private static void ValueProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<PrimitiveEntity<TPrimitive>, PrimitiveView<TPrimitive>, TPrimitive> e)
        {
            ListPrimitiveView<TPrimitive> list = e.EntityView.OwnerListPrimitiveView;
            if (list != null)
            {
                list.OnItemChanging(e);
            }
        }

        public TPrimitive Value
        {
            get
            {
                return GetValue(ValueProperty);
            }
            set
            {
                SetValue(ValueProperty, value);
            }
        }
        object IPrimitiveViewInternal.Value
        {
            get
            {
                return this.Value;
            }
        }

        #endregion

        internal ListPrimitiveView<TPrimitive> OwnerListPrimitiveView
        {
            get
            {
                // Null when the view has no owner list or its owner is a different kind of
                // ListView.
                ListPrimitiveView<TPrimitive> list = OwnerListView as ListPrimitiveView<TPrimitive>;
                if (list != null)
                {
                    return list;
                }
                return null;
            }
        }
    }
}
