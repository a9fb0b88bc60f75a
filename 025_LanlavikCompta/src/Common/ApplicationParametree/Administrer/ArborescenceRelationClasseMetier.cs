using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Représente l'arborescence de la relation entre classes métier
  /// </summary>
  [Serializable]
  [DataContract]
  public class ArborescenceRelationClasseMetier
  {
    #region propriétés

    /// <summary>
    /// Identifiant de la relation
    /// </summary>
    [DataMember]
    public Guid IdRelation { get; set; }
    
    /// <summary>
    /// Représente l'arborescence de la classe métier
    /// </summary>
    [DataMember, Lanlavik.Data.Key]
    public ArborescenceClasseMetier ArborescenceClasseMetier { get; set; }

    /// <summary>
    /// Cardinalité utilisée pour la relation
    /// </summary>
    [DataMember]
    public EnumCardinalite CardinaliteUtilise { get; set; }

    /// <summary>
    /// Nom de la relation versionnée
    /// </summary>
    [DataMember]
    public string NomRelationClasseMetierVersionne { get; set; }

    #endregion
  }
}
