using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Objet representant le lien entre les classes métier et les données définition
  /// </summary>
  [DataContract]
  public class ClasseMetierDonneeDefinition
  {
    #region "propriétés"
    /// <summary>
    /// Identifiant de la donnée définition
    /// </summary>
    [DataMember]
    public Guid DonneeDefinitionId { get; set; }

    /// <summary>
    /// Identifiant de la classe métier
    /// </summary>
    [DataMember]
    public Guid ClasseMetierId { get; set; }
    #endregion
  }
}
