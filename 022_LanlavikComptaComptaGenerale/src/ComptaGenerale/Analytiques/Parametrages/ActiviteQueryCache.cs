using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
  /// <summary>
  /// Classe de mise en cache pour la classe ActiviteDataProvider
  /// </summary>
  public class ActiviteQueryCache
  {
    /// <summary>
    /// Carried to the service on load but never part of cache equality.
    /// </summary>
    public Int32? DomaineId { get; set; }

    public Guid DossierId { get; set; }

    public Guid ExerciceId { get; set; }
  }
}
