namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Type de modification d'un exercice reçu.
    /// </summary>
    public enum TypeModificationExercice
    {
        Creation,
        NouveauExercice,
        CreationExerciceAutoriseeMemeRef,
        CreationExerciceNonAutorise,
        Upadate,
        AucunChangement
    }
}
