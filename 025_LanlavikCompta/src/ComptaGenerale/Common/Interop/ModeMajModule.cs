namespace Lanlavik.Compta.ComptaGenerale.Common.Interop
{
    /// <summary>
    /// Mode de mise à jour d'un module par l'interop.
    /// </summary>
    public enum ModeMajModule
    {
        EntiteEtModuleVidage,
        MettreAJourTous,
        DemarreModule,
        ImportComplet,
        MettreAJourDepuisLa,
        MiseAJour,
        Societe,
        EntiteEtModuleEmpiler,
        ExerciceEnOuvertureModification,
        MettreAJourDates
    }
}
