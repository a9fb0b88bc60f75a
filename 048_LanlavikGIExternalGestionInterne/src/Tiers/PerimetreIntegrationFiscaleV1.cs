namespace Lanlavik.GI.External.GestionInterne.Tiers
{
  /// <summary>
  /// Périmètre d'intégration fiscale.
  /// </summary>
  public enum PerimetreIntegrationFiscaleV1
  {
    /// <summary>
    /// Société hors groupe.
    /// </summary>
    SocieteHorsGroupe=0,
    /// <summary>
    /// Tête de groupe.
    /// </summary>
    TeteDeGroupe,
    /// <summary>
    /// Filiale intégrée.
    /// </summary>
    FilialeIntegree,
    /// <summary>
    /// Société intermédiaire.
    /// </summary>
    SocieteIntermediaire,
    /// <summary>
    /// Société mère.
    /// </summary>
    SocieteMere,
    /// <summary>
    /// Société étrangère.
    /// </summary>
    SocieteEtrangere,
    /// <summary>
    /// Entité mère non résidente.
    /// </summary>
    EntiteMereNonResidente
  }
}
