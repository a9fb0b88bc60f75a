namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Enumerations
{
    /// <summary>
    /// Enumération EtatEnvoiDeclaration (valeurs nommées par le code).
    /// </summary>
    public enum EtatEnvoiDeclaration
    {
        NonDeclare,
        Genere,
        NonGenere
    }
}
