namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Description d'objet qui décrit un cache de données.
    /// </summary>
    public interface ICacheDescription : IObjectDescription
    {
    }
}
