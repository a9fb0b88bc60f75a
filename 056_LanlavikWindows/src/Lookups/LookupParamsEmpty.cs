namespace Lanlavik.Windows.Lookups
{
  /// <summary>
  /// Paramètres vides utilisés par défaut pour les recherches.
  /// </summary>
  public class LookupParamsEmpty
  {
  }
}
