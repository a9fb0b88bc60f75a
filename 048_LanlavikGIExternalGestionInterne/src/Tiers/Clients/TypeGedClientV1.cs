namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
  /// <summary>
  /// Liste des types de GED.
  /// </summary>
  public enum TypeGedClientV1
  {
    /// <summary>
    /// Aucun.
    /// </summary>
    Neant,
    /// <summary>
    /// GED en ligne.
    /// </summary>
    GedEnLigne,
    /// <summary>
    /// Autre logiciel.
    /// </summary>
    AutreLogiciel
  }
}
