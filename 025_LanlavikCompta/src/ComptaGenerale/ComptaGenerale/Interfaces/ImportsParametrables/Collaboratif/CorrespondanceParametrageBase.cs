using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
  /// <summary> Objet métier pour la table <em>[CORRESP_PARAM_IMPORT]</em>. </summary>
  [DataContract]
  public abstract class CorrespondanceParametrageBase : ICorrespondanceBase, IParametrage
  {
    /// <summary>Champ <em>[DOMAINE_ID] [int] </em>.</summary>
    /// <remarks>Ce champ fait partie de la clé primaire.</remarks>
    [DataMember]
    public int DomaineId { get; set; }

    /// <summary>Champ <em>[ID] [uniqueidentifier] </em>.</summary>
    /// <remarks>Ce champ fait partie de la clé primaire.</remarks>
    [DataMember]
    public Guid Id { get; set; }

    /// <summary>Champ <em>[VALEUR_ENTREE] [nvarchar](255) </em>.</summary>
    /// <remarks>Ce champ fait partie de la clé primaire.</remarks>
    [DataMember]
    public String ValeurEntree { get; set; }

    /// <summary>Champ <em>[VALEUR_SORTIE] [nvarchar](255) </em>.</summary>
    /// <remarks>Ce champ ne peut pas être NULL.</remarks>
    [DataMember]
    public String ValeurSortie { get; set; }

    /// <summary>Champ <em>[INTERFACE_ID] [uniqueidentifier] </em>.</summary>
    /// <remarks>Ce champ ne peut pas être NULL.</remarks>
    [DataMember]
    public Guid InterfaceId { get; set; }

    /// <summary>Champ <em>[NO_ORDRE] [int] </em>.</summary>
    /// <remarks>Ce champ ne peut pas être NULL.</remarks>
    [DataMember]
    public int NoOrdre { get; set; }
  }
}
