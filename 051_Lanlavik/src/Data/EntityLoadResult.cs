namespace Lanlavik.Data
{
    /// <summary>
    /// Résultat du chargement d'une entité.
    /// </summary>
    public class EntityLoadResult
    {
    }
}
