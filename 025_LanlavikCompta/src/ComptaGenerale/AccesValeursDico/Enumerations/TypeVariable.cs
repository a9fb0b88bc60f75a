namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations
{
    /// <summary>
    /// Type d'une variable du dictionnaire.
    /// </summary>
    public enum TypeVariable
    {
        Booleen,
        Date,
        Montant,
        Chaine,
        Taux,
        Do,
        Dt,
        Entier,
        Indicateur,
        L,
        M,
        N,
        S,
        Simple,
        W
    }
}
