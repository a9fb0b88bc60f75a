namespace Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel
{
    /// <summary>
    /// Enumeration pour le filtrage des états des exercices
    /// </summary>
    public enum EnumFiltrageEtatExerciceVisuel
    {
        /// <summary>
        /// Tous = 0, so a filter that is never set keeps every state.
        /// </summary>
        Tous = 0,
        Clos = 1,
        Actif = 2
    }
}
