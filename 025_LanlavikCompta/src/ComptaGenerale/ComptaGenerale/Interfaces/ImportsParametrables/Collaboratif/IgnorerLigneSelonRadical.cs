using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
  /// <summary>
  /// Objet inclus dans la liste des radicaux à ignorer
  /// </summary>
  [DataContract]
  public class IgnorerLigneSelonRadical
  {
    /// <summary>
    /// Radical
    /// </summary>
    [DataMember]
    public string Radical { get; set; }

    /// <summary>
    /// Domaine fonctionnel
    /// </summary>
    [DataMember]
    public int DomaineId { get; set; }

    /// <summary>
    /// Interface import
    /// </summary>
    [DataMember]
    public Guid InterfaceId { get; set; }

    /// <summary>
    /// Id
    /// </summary>
    [DataMember]
    public Guid Id { get; set; }
  }
}
