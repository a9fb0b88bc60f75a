namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
  #region Directives

  using Lanlavik.ServiceModel.Streaming;
  using System.ServiceModel;
  using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
  #endregion

  /// <summary>
  /// Paramettre des options de recherche
  /// </summary>
  [MessageContract]
  public class ParametreOptionsRechercheParametrage : ParametersBase
  {
    /// <summary>
    /// Options de la recherche effectuer
    /// </summary>
    [MessageHeader]
    public OptionsRechercheParametrage OptionsDeRechercheParametrage
    {
      // Both members are carried as message headers, not in the streamed body.
      get; set;
    }

    /// <summary>
    /// Element rechercher selectionner
    /// </summary>
    [MessageHeader]
    public ElementRechercher ElementRechercherSelectionne
    {
      get; set;
    }

  }
}
