namespace Lanlavik.Windows.Lookups.Internal
{
  /// <summary>
  /// Module de lookup externe typé par sa clé et ses entités
  /// </summary>
  /// <typeparam name="TKey">Type de la clé</typeparam>
  /// <typeparam name="TItem">Type des entités</typeparam>
  public interface IExternalLookupModule<TKey, TItem> : IExternalLookupModule, ILookupModule<TKey, TItem>
  {
  }
}
