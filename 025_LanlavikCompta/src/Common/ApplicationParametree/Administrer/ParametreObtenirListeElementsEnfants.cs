namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  using System.Collections.Generic;
  using Lanlavik.Compta.Common.ApplicationParametree.Commun;
  using Lanlavik.ServiceModel.Streaming;
  using System.ServiceModel;
  
  /// <summary>
  /// Entrées de paramètre chargé de récupérer les éléments enfants des éléments passés en paramètre
  /// </summary>
  [MessageContract]
  public class ParametreObtenirListeElementsEnfants : ParametersBase
  {
    /// <summary>
    /// Liste des éléments à enfermer dans le même package
    /// </summary>
    [MessageHeader]
    public IEnumerable<VersionElement> ListeElementParentEntete
    {
      // The versioned parent elements, used to find their child elements.
      get; set;
    }

    /// <summary>
    /// Liste des éléments à enfermer dans le même package
    /// </summary>
    [MessageHeader]
    public IEnumerable<VersionElement> ListeElementDansProcessus
    {
      // The versioned elements found inside processes.
      get; set;
    }

  }
}
