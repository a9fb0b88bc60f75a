namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Date contrôlée lors d'un échange prestataire.
    /// </summary>
    public enum TypeDateControlee
    {
        DateFin1,
        DateDebut1,
        DateFin2,
        DateDebutExercice1,
        DateFinExercice1,
        DateFinExercice2,
        Exercice2,
        MG,
        Saisie
    }
}
