/*
 * Entity view over FiltrageVisibiliteExercicesVisuel holding two filter choices: one for an
 * exercise's state and one for its archiving. Both are enum-typed values stored through static
 * descriptors and read and written via the base GetValue and SetValue, alongside an instance
 * descriptor for the view itself.
 */
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Common.Fenetres.SelectionExercicePourDates
{
    public class FiltrageVisibiliteExercicesVisuelView : EntityViewBase<FiltrageVisibiliteExercicesVisuel>
    {         
        public static readonly EntityInstanceProperty<FiltrageVisibiliteExercicesVisuel, FiltrageVisibiliteExercicesVisuelView> FiltrageVisibiliteExercicesVisuelViewInstance = new EntityInstanceProperty<FiltrageVisibiliteExercicesVisuel, FiltrageVisibiliteExercicesVisuelView>();
        /// <summary>
        /// The string "EtatExercice" names the property this descriptor stands for, so it must stay
        /// in step with the EtatExercice property below.
        /// </summary>
        public static readonly EntityValueProperty<FiltrageVisibiliteExercicesVisuel, FiltrageVisibiliteExercicesVisuelView, EnumFiltrageEtatExerciceVisuel> EtatExerciceProperty = new EntityValueProperty<FiltrageVisibiliteExercicesVisuel, FiltrageVisibiliteExercicesVisuelView, EnumFiltrageEtatExerciceVisuel>("EtatExercice");
        /// <summary>
        /// Same pattern for archiving, typed with EnumFiltrageArchivageExerciceVisuel and named by
        /// the literal "ArchivageExercice".
        /// </summary>
        public static readonly EntityValueProperty<FiltrageVisibiliteExercicesVisuel, FiltrageVisibiliteExercicesVisuelView, EnumFiltrageArchivageExerciceVisuel> ArchivageExerciceProperty = new EntityValueProperty<FiltrageVisibiliteExercicesVisuel, FiltrageVisibiliteExercicesVisuelView, EnumFiltrageArchivageExerciceVisuel>("ArchivageExercice");

        public EnumFiltrageEtatExerciceVisuel EtatExercice
        {
            get
            {
                return GetValue(EtatExerciceProperty);
            }
            set
            {
                SetValue(EtatExerciceProperty, value);
            }
        }
        public EnumFiltrageArchivageExerciceVisuel ArchivageExercice
        {
            get
            {
                return GetValue(ArchivageExerciceProperty);
            }
            set
            {
                SetValue(ArchivageExerciceProperty, value);
            }
        }
    }
}
