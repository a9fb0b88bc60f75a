namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
  #region using

  using System;

  #endregion

  /// <summary>
  /// Notion de processus
  /// </summary>
  public class ProcessusConcerne
  {
    #region Propriétés

    /// <summary>
    /// L'identifiant du processus
    /// </summary>
    public Guid ProcessusId { get; set; }

    /// <summary>
    /// Le booléen indiquant si le processus est distribué ou non
    /// </summary>
    public Boolean EstProcessusDistribue { get; set; }

    /// <summary>
    /// Le booléen indiquant si le processus est nécessaire ou non
    /// </summary>
    public Boolean EstProcessusNecessaire { get; set; }

    #endregion
  }
}
