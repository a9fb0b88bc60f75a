using System;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
  /// <summary>
  /// Type de tiers.
  /// </summary>
  [Flags]
  public enum RechercherTiersTypeTiersV1
  {
    /// <summary>
    /// Inconnu.
    /// </summary>
    Inconnu=0,
    /// <summary>
    /// Collaborateur
    /// </summary>
    Collaborateur=1,
    /// <summary>
    /// Cient
    /// </summary>
    Client=2,
    /// <summary>
    /// Contact.
    /// </summary>
    Contact=4,
    /// <summary>
    /// Associé.
    /// </summary>
    Associe=8,
    /// <summary>
    /// Partenaire.
    /// </summary>
    Partenaire=16,
    /// <summary>
    /// Prospect.
    /// </summary>
    Prospect=32,
    /// <summary>
    /// Participation.
    /// </summary>
    Participation=64
  }
}
