namespace Lanlavik.Data
{
    /// <summary>
    /// Référence à un objet métier par sa clé de type <typeparamref name="TKey"/>.
    /// </summary>
    public class BusinessReference<TKey>
    {
    }
}
