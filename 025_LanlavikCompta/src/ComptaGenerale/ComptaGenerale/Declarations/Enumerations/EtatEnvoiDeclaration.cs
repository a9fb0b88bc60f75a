namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Enumerations
{
    /// <summary>
    /// EtatEnvoiDeclaration
    /// </summary>
    public enum EtatEnvoiDeclaration
    {
        NonDeclare,
        Genere,
        NonGenere
    }
}
