namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// EnumTypeEmpruntImport
    /// </summary>
    public enum EnumTypeEmpruntImport
    {
        EmpruntImport,
        Exercice,
        PieceJointe
    }
}
