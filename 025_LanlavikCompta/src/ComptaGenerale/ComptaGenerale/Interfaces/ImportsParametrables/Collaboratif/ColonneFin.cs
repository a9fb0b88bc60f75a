using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
  /// <summary> Objet métier pour la table <em>[COLONNE_FIN_IMPORT]</em>. </summary>
  [DataContract]
  public class ColonneFin
  {
    /// <summary>Champ <em>[DOMAINE_ID] [int] </em>.</summary>
    /// <remarks>Ce champ fait partie de la clé primaire.</remarks>
    [DataMember]
    public int DomaineId { get; set; }

    /// <summary>Champ <em>[INTERFACE_ID] [uniqueidentifier] </em>.</summary>
    /// <remarks>Ce champ fait partie de la clé primaire.</remarks>
    [DataMember]
    public Guid InterfaceId { get; set; }

    /// <summary>Champ <em>[SEGMENT_ID] [uniqueidentifier] </em>.</summary>
    /// <remarks>Ce champ fait partie de la clé primaire.</remarks>
    [DataMember]
    public Guid SegmentId { get; set; }

    /// <summary>Champ <em>[ID] [uniqueidentifier] </em>.</summary>
    /// <remarks>Ce champ fait partie de la clé primaire.</remarks>
    [DataMember]
    public Guid Id { get; set; }

    /// <summary>Champ <em>[INDEX] [int] </em>.</summary>
    /// <remarks>Ce champ ne peut pas être NULL.</remarks>
    [DataMember]
    public int Index { get; set; }
  }
}
