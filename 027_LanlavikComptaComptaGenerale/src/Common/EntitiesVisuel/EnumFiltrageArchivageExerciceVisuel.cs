namespace Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel
{
    /// <summary>
    /// Enumeration pour le filtrage des archivages des exercices
    /// </summary>
    public enum EnumFiltrageArchivageExerciceVisuel
    {
        /// <summary>
        /// Tous = 0, so a filter that is never set keeps all exercises.
        /// </summary>
        Tous = 0,
        Archive = 1,
        NonArchive = 2
    }
}
