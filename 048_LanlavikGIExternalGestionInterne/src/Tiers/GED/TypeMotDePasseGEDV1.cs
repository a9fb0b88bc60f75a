namespace Lanlavik.GI.External.GestionInterne.Tiers.GED
{
  /// <summary>
  /// Liste des types de MDP pour la GED.
  /// </summary>
  public enum TypeMotDePasseGEDV1
  {
    /// <summary>
    /// MDP Crypté.
    /// </summary>
    Crypte,
    /// <summary>
    /// MDP Clair.
    /// </summary>
    Clair,
    /// <summary>
    /// MDP Encodé.
    /// </summary>
    Encode
  }
}
