namespace Lanlavik.GI.External.GestionInterne.Tiers
{
  /// <summary>
  /// Enumération représentant les choix dans le dossier client pour "Entreprise visible à partir des [mon groupe, mon site, mon secteur]".
  /// </summary>
  public enum ChoixEntrepriseVisibleV1
  {
    /// <summary>
    /// Mes dossiers.
    /// </summary>
    MesDossiers,
    /// <summary>
    /// Mon groupe.
    /// </summary>
    MonGroupe,
    /// <summary>
    /// Mon site.
    /// </summary>
    MonSite,
    /// <summary>
    /// Mon secteur.
    /// </summary>
    MonSecteur,
    /// <summary>
    /// Tous dossiers.
    /// </summary>
    TousDossier,
    /// <summary>
    /// Dossiers visibles pour les transferts poste/serveur.
    /// </summary>
    VisiblePDA,
    /// <summary>
    /// Entreprises en création.
    /// </summary>
    VoirEntrepriseEnCreation,
    /// <summary>
    /// Entreprises créées.
    /// </summary>
    VoirEntreprisesCreees,
    /// <summary>
    /// Entreprises en création et créées.
    /// </summary>
    VoirEntreprisesEnCreationEtCreees,
    /// <summary>
    /// Uniquement les entreprises en création.
    /// </summary>
    VoirUniquementEntreprisesEnCreation,
    /// <summary>
    /// Aucune entreprise.
    /// </summary>
    VoirVide
  }
}
