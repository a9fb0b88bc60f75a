namespace Lanlavik.GI.External.GestionInterne.Tiers
{
  /// <summary>
  /// Statut conjoint.
  /// </summary>
  public enum StatutConjointV1
  {
    /// <summary>
    /// Sans statut.
    /// </summary>
    SansStatut = 0, 	
    /// <summary>
    /// Conjoint associé.
    /// </summary>
    ConjointAssocie = 1, 	
    /// <summary>
    /// Conjoint collaborateur.
    /// </summary>
    ConjointCollaborateur = 2, 	
    /// <summary>
    /// Conjoint salarié.
    /// </summary>
    ConjointSalarie = 3, 	
    /// <summary>
    /// Ne travail pas dans l'entreprise.
    /// </summary>
    NeTravailPasDansEntreprise = 4,
    ConjointPowerEntrepreneur = 5,
    Aucun = SansStatut
  }
}
