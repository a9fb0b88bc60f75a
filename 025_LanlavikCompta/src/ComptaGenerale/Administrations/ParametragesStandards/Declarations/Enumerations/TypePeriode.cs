namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations.Enumerations
{
    /// <summary>
    /// Périodicité d'une déclaration paramétrée.
    /// </summary>
    public enum TypePeriode
    {
    }
}
