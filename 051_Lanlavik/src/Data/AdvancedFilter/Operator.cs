namespace Lanlavik.Data.AdvancedFilter
{
    /// <summary>
    /// Opérateur qui joint un élément de filtre au précédent.
    /// </summary>
    public enum Operator
    {
        And,
        Or
    }
}
