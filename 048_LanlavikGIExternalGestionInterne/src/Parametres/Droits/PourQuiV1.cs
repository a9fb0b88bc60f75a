using System;

namespace Lanlavik.GI.External.GestionInterne.Parametres.Droits
{
  /// <summary>
  /// Indique le/les collaborateur(s) ciblé(s) par le droit accordé.
  /// </summary>
  [Flags]
  public enum PourQuiV1 : int
  {
    /// <summary>
    /// Aucun.
    /// </summary>
    Aucun = 0,
    /// <summary>
    /// Moi.
    /// </summary>
    Moi = 1,
    /// <summary>
    /// Groupe.
    /// </summary>
    Groupe = 2,
    /// <summary>
    /// Site.
    /// </summary>
    Site = 4,
    /// <summary>
    /// Secteur.
    /// </summary>
    Secteur = 8,
    /// <summary>
    /// Managés directs.
    /// </summary>
    Manages = 16,
    /// <summary>
    /// Tous les collaborateurs.
    /// </summary>
    Tous = 32
  }
}
