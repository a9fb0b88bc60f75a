namespace Lanlavik.Windows.Lookups.Internal
{
  using System;

  /// <summary>
  /// Groupes de la trace des lookups : chaque drapeau NoTraceFor... coupe la trace d'un groupe,
  /// ShowParametersContents affiche le contenu des paramètres.
  /// </summary>
  [Flags]
  public enum TraceLookupOptions
  {
    /// <summary>Tout est tracé.</summary>
    None = 0,

    /// <summary>Pas de trace du processus de sélection.</summary>
    NoTraceForSelectionProcess = 1,

    /// <summary>Pas de trace des méthodes de base du lookup.</summary>
    NoTraceForBaseLookupMethod = 2,

    /// <summary>Pas de trace des plugins.</summary>
    NoTraceForPlugins = 4,

    /// <summary>Pas de trace de la conversion de la vue en texte.</summary>
    NoTraceForViewToText = 8,

    /// <summary>Pas de trace de la conversion de l'entité en clé.</summary>
    NoTraceForEntityToKey = 16,

    /// <summary>Affiche le contenu des paramètres dans la trace.</summary>
    ShowParametersContents = 32
  }
}
