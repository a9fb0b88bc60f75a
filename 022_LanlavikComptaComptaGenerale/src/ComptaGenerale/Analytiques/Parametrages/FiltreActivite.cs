using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
  /// <summary>
  /// Filtre de chargement des activités : dossier, exercice et domaine choisissent l'entrée du cache,
  /// l'axe et le caractère affectable filtrent les activités retournées.
  /// </summary>
  public class FiltreActivite
  {
    /// <summary> Domaine. </summary>
    public Int32? DomaineId { get; set; }

    /// <summary> Identifiant du dossier. </summary>
    public Guid DossierId { get; set; }

    /// <summary> Identifiant de l'exercice. </summary>
    public Guid ExerciceId { get; set; }

    /// <summary> Identifiant de l'axe analytique. </summary>
    public Guid AxeId { get; set; }

    /// <summary> Activités affectables seulement (true), non affectables seulement (false) ou toutes (null). </summary>
    public bool? EstAffectable { get; set; }
  }
}
