using System;

namespace Lanlavik.GI.External.GestionInterne.Parametres.Droits
{
  /// <summary>
  /// Flags enum of powers of two from 1 to 512, so values combine; for example 1 plus 4 equals 5
  /// means two applications. New members must take the next free bit, 1024.
  /// </summary>
  [Flags]
  public enum ApplicationV1
  {
    /// <summary>
    /// Tortalia.
    /// </summary>
    Tortalia = 1,
    /// <summary>
    /// CalreLix.
    /// </summary>
    CalreLix = 2,
    /// <summary>
    /// Isafact.
    /// </summary>
    Isafact = 4,
    /// <summary>
    /// Isapaye.
    /// </summary>
    Isapaye = 8,
    /// <summary>
    /// CFGIP.
    /// </summary>
    CFGIP = 16,
    /// <summary>
    /// Revision comptable.
    /// </summary>
    RevisionComptable = 32,
    /// <summary>
    /// Fonctionnalités agricoles.
    /// </summary>
    FonctionnalitesAgricoles = 64,
    /// <summary>
    /// Cynebex comptabilité.
    /// </summary>
    CynebexComptabilite = 128,
    /// <summary>
    /// Cynebex GED.
    /// </summary>
    CynebexGED = 256,
    /// <summary>
    /// Lanlavik compta collaboratif.
    /// </summary>
    TortaLiaCollaboratif = 512
  }
}
