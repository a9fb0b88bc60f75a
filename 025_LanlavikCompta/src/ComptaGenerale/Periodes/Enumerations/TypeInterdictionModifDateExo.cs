namespace Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations
{
    using global::Lanlavik.Data;

    /// <summary>
    /// Pour la modification des dates d'un exercice.
    /// </summary>
    public enum TypeInterdictionModifDateExo
    {
        /// <summary>
        /// Aucun.
        /// </summary>
        [EnumValueDescription("Aucun", (uint)TypeInterdictionModifDateExo.Aucun)]
        Aucun = 0,
        
        /// <summary>
        /// Exercice déjà clos.
        /// </summary>
        [EnumValueDescription("ExerciceClos", (uint)TypeInterdictionModifDateExo.ExerciceClos)]
        ExerciceClos = 1,
        
        /// <summary>
        /// Module cloturé et visa présent.
        /// </summary>
        [EnumValueDescription("ModuleClos", (uint)TypeInterdictionModifDateExo.ModuleClos)]
        ModuleClos = 2,

        /// <summary>
        /// Visa présent.
        /// </summary>
        [EnumValueDescription("VisaPresent", (uint)TypeInterdictionModifDateExo.VisaPresent)]
        VisaPresent = 3,

        /// <summary>
        /// Cloture provisoire présente.
        /// </summary>
        [EnumValueDescription("ClotureProvisoire", (uint)TypeInterdictionModifDateExo.ClotureProvisoire)]
        ClotureProvisoire = 4,
    }
}
