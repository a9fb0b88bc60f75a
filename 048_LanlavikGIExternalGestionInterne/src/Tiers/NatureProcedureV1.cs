namespace Lanlavik.GI.External.GestionInterne.Tiers
{
  /// <summary>
  /// Valeur de la nature de procedure.
  /// </summary>
  public enum NatureProcedureV1
  {
    /// <summary>
    /// Conciliation avec accord homologue.
    /// </summary>
    ConciliationAvecAccordHomologue,
    /// <summary>
    /// Jugement de sauvegarde.
    /// </summary>
    JugementSauvegarde,
    /// <summary>
    /// Liquidation judiciaire.
    /// </summary>
    LiquidationJudiciaire,
    /// <summary>
    /// Redressement judiciaire.
    /// </summary>
    RedressementJudiciaire,
    Conciliation = ConciliationAvecAccordHomologue,
    Redressement = RedressementJudiciaire,
    Sauvegarde = JugementSauvegarde
  }
}
