namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
  /// <summary>
  /// Controls what happens when an entry being loaded does not balance: refuse it, load it with a
  /// warning, or skip the check.
  /// </summary>
  public enum TypeControleChargementEcriture
  {
    /// <summary>
    /// Ne charge rien s'il n'est pas équilibré
    /// </summary>
    NePasChargerSiNonEquilibre,
    /// <summary>
    /// Charge avec un warning s'il n'est pas équilibré
    /// </summary>
    ChargerSiNonEquilibreAvecWarning,
    /// <summary>
    /// Aucun contrôle
    /// </summary>
    AucunControle,
    VerificationDevise
  }
}
