namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations
{
    /// <summary>
    /// Méthodes d'extension du mode de ventilation des taux de TVA.
    /// </summary>
    public static class ModeVentileTVATauxExtensions
    {
        /// <summary>
        /// Valeur habituelle de la préférence <see cref="TypeParametrageTVA.ModeVentileTaux"/> :
        /// le mode lui-même, tel que la préférence le stocke par défaut.
        /// </summary>
        /// <param name="mode">Mode de ventilation des taux.</param>
        /// <returns>La valeur de la préférence.</returns>
        public static object DefinitionValeurHabituel(this ModeVentileTVATaux mode)
        {
            return mode;
        }
    }
}
