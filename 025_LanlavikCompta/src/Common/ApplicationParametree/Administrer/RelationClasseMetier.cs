using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Représente les données de la relation entre classes metier
  /// </summary>
  [DataContract]
  public class RelationClasseMetier
  {
    #region Propriétés

    /// <summary>
    /// Identifiant de la relation entre classe métier
    /// </summary>
    [DataMember, Lanlavik.Data.Key]
    public Guid Id { get; set; }

    /// <summary>
    /// Identifiant du périmètre
    /// </summary>
    [DataMember]
    public Guid PerimetreId { get; set; }

    /// <summary>
    /// Cardinalité de la classe métier enfant
    /// </summary>
    [DataMember]
    public EnumCardinalite? CardinaliteEnfant { get; set; }

    /// <summary>
    /// Cardinalité de la classe métier parent
    /// </summary>
    [DataMember]
    public EnumCardinalite? CardinaliteParent { get; set; }

    /// <summary>
    /// Identifiant de la classe métier enfant
    /// </summary>
    [DataMember]
    public Guid ClasseMetierEnfantId { get; set; }

    /// <summary>
    /// Identifiant de la classe métier parent
    /// </summary>
    [DataMember]
    public Guid ClasseMetierParentId { get; set; }

    /// <summary>
    /// Libellé de la relation entre classe métier
    /// </summary>
    [DataMember]
    public string Libelle { get; set; }

    /// <summary>
    /// Indique que la relation est livrée ou non
    /// </summary>
    [DataMember]
    public bool EstLivree { get; set; }

    /// <summary>
    /// Description de la relation entre classe métier
    /// </summary>
    [DataMember]
    public string Description { get; set; }
    #endregion
  }
}
