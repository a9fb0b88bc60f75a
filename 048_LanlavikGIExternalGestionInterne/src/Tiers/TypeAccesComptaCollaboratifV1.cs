namespace Lanlavik.GI.External.GestionInterne.Tiers
{
  /// <summary>
  /// Organisation retenue pour l'accès au poste du client.
  /// </summary>
  public enum TypeAccesComptaCollaboratifV1
  {
    /// <summary>
    /// Accès via Appli mobile.
    /// </summary>
    Mobile,
    /// <summary>
    /// Accès via Appli Windows.
    /// </summary>
    Windows,
    /// <summary>
    /// Accès via le web.
    /// </summary>
    Web,
    /// <summary>
    /// Accès Explorer.
    /// </summary>
    Explorer,
    /// <summary>
    /// Accès Premium.
    /// </summary>
    Premium
  }
}
