namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  #region using

  using System;
  using System.Runtime.Serialization;
  using Lanlavik.Compta.Common.ApplicationParametree.Commun;

  #endregion

  /// <summary>
  /// Informations sur les processus distribués à un domaine sur le serveur de paramètrage
  /// </summary>
  [DataContract]
  public class ProcessusConcerne
  {
    /// <summary>
    /// L'identifiant de la version du paramétrage se trouvant sur le serveur de paramétrage.
    /// </summary>
    [DataMember]
    public Guid VersionParametrageId { get; set; }

    /// <summary>
    /// L' identifiant du processus
    /// </summary>
    [DataMember]
    public Guid ProcessusId { get; set; }

    /// <summary>
    /// Le type de processus concerné
    /// </summary>
    [DataMember]
    public EnumTypeProcessusConcerne TypeProcessusConcerne { get; set; }
  }
}
