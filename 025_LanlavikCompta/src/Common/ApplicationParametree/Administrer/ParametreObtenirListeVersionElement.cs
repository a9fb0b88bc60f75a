namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  #region Directives

  using Lanlavik.ServiceModel.Streaming;
  using System;
  using System.Collections.Generic;
  using System.ServiceModel;
  #endregion

  /// <summary>
  /// Entrée paramètre chargé de récupérer les versions des éléments
  /// </summary>
  [MessageContract]
  public class ParametreObtenirListeVersionElement : ParametersBase
  {
    /// <summary>
    /// Id des éléments à versionné
    /// </summary>
    [MessageHeader]
    public IEnumerable<Guid> ListeElementId
    {
      // A lazy IEnumerable must be materialized before it is serialized into a header.
      get; set;
    }
  }
}
