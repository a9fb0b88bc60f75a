using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
  /// <summary>
  /// Donnee définition simplifiée
  /// </summary>
  [DataContract]
  public class DonneeDefinitionSimple
  {
    #region Propriétés
    /// <summary>
    /// Identifiant de la donnée définition
    /// </summary>
    [DataMember, Lanlavik.Data.Key]
    public Guid DonneeDefinitionId { get; set; }

    /// <summary>
    /// Identifiant de la classe métier ou du nuple
    /// </summary>
    [DataMember]
    public Guid ClasseOuNupleId { get; set; }

    /// <summary>
    /// Code metier
    /// </summary>
    [DataMember]
    public string CodeMetier { get; set; }

    /// <summary>
    /// Identifiant du périmètre
    /// </summary>
    [DataMember]
    public Guid PerimetreId { get; set; }
    #endregion
  }
}
