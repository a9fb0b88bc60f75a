using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Représente l'arborescence d'un nuple
  /// </summary>
  [Serializable]
  [DataContract]
  public class ArborescenceNuple
  {
    #region Propriétés
    /// <summary>
    /// Liste des donnnées définitions
    /// </summary>
    [DataMember]
    public List<DonneeDefinition> ListeDonneeDefinition { get; set; }

    /// <summary>
    /// Identifiant du nuple
    /// </summary>
    [DataMember, Lanlavik.Data.Key]
    public Guid NupleId { get; set; }
    #endregion
  }

}
