namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations.Enumerations
{
    /// <summary>
    /// Type d'une déclaration paramétrée.
    /// </summary>
    public enum TypeDeclaration
    {
    }
}
