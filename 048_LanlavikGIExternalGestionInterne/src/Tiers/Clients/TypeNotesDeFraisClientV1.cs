namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
  /// <summary>
  /// Liste des types de Notes de frais.
  /// </summary>
  public enum TypeNotesDeFraisClientV1
  {
    /// <summary>
    /// Aucun.
    /// </summary>
    Neant,
    /// <summary>
    /// Notes de frais Jenji.
    /// </summary>
    Jenji,
    /// <summary>
    /// Autre logiciel.
    /// </summary>
    AutreLogiciel
  }
}
