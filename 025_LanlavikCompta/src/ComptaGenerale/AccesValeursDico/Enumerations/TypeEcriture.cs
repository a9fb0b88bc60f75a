namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations
{
    /// <summary>
    /// Type d'écriture lu par les valeurs du dictionnaire.
    /// </summary>
    public enum TypeEcriture
    {
        NonMaj,
        Debit,
        Credit,
        Modification,
        Valide,
        Passee,
        PasseeExtraComptable,
        Future,
        FutureExtraComptable,
        Genere,
        TousMouvements,
        Calcul,
        Definitive,
        E,
        ExecutionDirecte,
        Reel,
        Reelle
    }
}
