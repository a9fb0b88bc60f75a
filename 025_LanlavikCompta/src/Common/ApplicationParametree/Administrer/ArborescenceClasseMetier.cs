using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Représente l'arborescence de la classe métier
  /// </summary>
  [Serializable]
  [DataContract]
  public class ArborescenceClasseMetier
  {
    #region Propriétés
    /// <summary>
    /// Identifiant de la classe métier
    /// </summary>
    [DataMember, Lanlavik.Data.Key]
    public Guid ClasseMetierId { get; set; }

    /// <summary>
    /// Liste des liens avec les classes métier enfants
    /// </summary>
    [DataMember]
    public List<ArborescenceRelationClasseMetier> ListeArborescenceRelationClasseMetier { get; set; }

    /// <summary>
    /// Liste des liens avec les nuples enfants
    /// </summary>
    [DataMember]
    public List<ArborescenceRelationNuple> ListeArborescenceRelationNuple { get; set; }

    /// <summary>
    /// Liste des donnnées définitions de la classe métier
    /// </summary>
    [DataMember]
    public List<DonneeDefinition> ListeDonneeDefinition { get; set; }
    #endregion
  }
}
