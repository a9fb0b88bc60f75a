/*
 * Bundles two enum filters, one on exercice state and one on archiving status.
 */
namespace Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel
{
    public class FiltrageVisibiliteExercicesVisuel
    {
        public EnumFiltrageEtatExerciceVisuel EtatExercice { set; get; }

        public EnumFiltrageArchivageExerciceVisuel ArchivageExercice { set; get; }
    }
}
