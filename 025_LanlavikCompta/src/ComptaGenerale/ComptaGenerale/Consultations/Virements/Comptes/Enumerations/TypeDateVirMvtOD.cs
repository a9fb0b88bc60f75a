namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.Enumerations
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
