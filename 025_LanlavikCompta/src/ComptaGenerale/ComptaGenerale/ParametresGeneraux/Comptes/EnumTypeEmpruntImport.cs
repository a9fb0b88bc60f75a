namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Enumération EnumTypeEmpruntImport (valeurs nommées par le code).
    /// </summary>
    public enum EnumTypeEmpruntImport
    {
        EmpruntImport,
        Exercice,
        PieceJointe
    }
}
