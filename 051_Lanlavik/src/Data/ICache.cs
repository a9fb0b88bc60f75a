namespace Lanlavik.Data
{
    /// <summary>
    /// Cache d'entités que <see cref="CacheHelper"/> peut vider.
    /// </summary>
    internal interface ICache
    {
        void Clear();
    }
}
