using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Représente l'arborescence de la relation avec les nuples
  /// </summary>
  [Serializable]
  [DataContract]
  public class ArborescenceRelationNuple
  {
    #region propriétés
    
    /// <summary>
    /// Représente l'arborescence du nuple
    /// </summary>
    [DataMember, Lanlavik.Data.Key]
    public ArborescenceNuple ArborescenceNuple { get; set; }

    /// <summary>
    /// Cardinalité utilisée pour la relation
    /// </summary>
    [DataMember]
    public EnumCardinalite CardinaliteUtilise { get; set; }

    /// <summary>
    /// Nom de la relation versionnée
    /// </summary>
    [DataMember]
    public string NomRelationNuple { get; set; }

    #endregion
  }
}
