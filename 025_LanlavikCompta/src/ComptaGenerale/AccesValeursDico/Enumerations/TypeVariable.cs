/*
 * Enumerates variable types, numbered implicitly from zero; Aucun is 0 and the default, so
 * inserting a member shifts every later value.
 */
namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations
{
    /// <summary>
    /// Type d'une variable du dictionnaire.
    /// </summary>
    public enum TypeVariable
    {
        Aucun,
        Logique,
        Numerique,
        Montant,
        Taux,
        Alphanumerique,
        Date,
        Periode,
        SousDivision,
        Entier,
        Indicateur,
        Simple,
        N,
        M,
        S,
        Dt,
        Do,
        W,
        L
    }
}
