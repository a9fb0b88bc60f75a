namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.Enumerations
{
    /// <summary>
    /// Enumération TypeDateVirMvtOD (valeurs nommées par le code).
    /// </summary>
    public enum TypeDateVirMvtOD
    {
        DateSaisieParUtilisateur,
        DateFinExercice,
        EcriturePrecedente,
        LigneOD
    }
}
