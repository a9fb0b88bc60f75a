namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations
{
    /// <summary>
    /// TypeDateVirMvtOD
    /// </summary>
    public enum TypeDateVirMvtOD
    {
        DateSaisieParUtilisateur,
        DateFinExercice,
        EcriturePrecedente,
        LigneOD
    }
}
