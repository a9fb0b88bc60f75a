/*
 * Entity view over DatesExerciceVisuel exposing a start date and an end date. Each property is
 * backed by a static descriptor, and its accessors read and write through the base GetValue and
 * SetValue with that descriptor instead of through fields.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Common.Fenetres.SelectionExercicePourDates
{
    public class DatesExerciceVisuelView : EntityViewBase<DatesExerciceVisuel>
    {         
        public static readonly EntityInstanceProperty<DatesExerciceVisuel, DatesExerciceVisuelView> DatesExerciceVisuelViewInstance = new EntityInstanceProperty<DatesExerciceVisuel, DatesExerciceVisuelView>();
        /// <summary>
        /// Each descriptor is created with the property name as a string, so renaming DateDebut or
        /// DateFin also means changing these literals.
        /// </summary>
        public static readonly EntityValueProperty<DatesExerciceVisuel, DatesExerciceVisuelView, DateTime> DateDebutProperty = new EntityValueProperty<DatesExerciceVisuel, DatesExerciceVisuelView, DateTime>("DateDebut");
        public static readonly EntityValueProperty<DatesExerciceVisuel, DatesExerciceVisuelView, DateTime> DateFinProperty = new EntityValueProperty<DatesExerciceVisuel, DatesExerciceVisuelView, DateTime>("DateFin");

        public DateTime DateDebut
        {
            get
            {
                return GetValue(DateDebutProperty);
            }
            set
            {
                SetValue(DateDebutProperty, value);
            }
        }
        public DateTime DateFin
        {
            get
            {
                return GetValue(DateFinProperty);
            }
            set
            {
                SetValue(DateFinProperty, value);
            }
        }
    }
}
