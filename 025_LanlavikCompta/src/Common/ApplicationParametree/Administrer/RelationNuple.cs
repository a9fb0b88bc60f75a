using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Représente les données de la relation entre nuple et classe metier
  /// </summary>
  [DataContract]
  public class RelationNuple
  {
    #region Propriétés

    /// <summary>
    /// Identifiant de la relation nuple
    /// </summary>
    [DataMember, Lanlavik.Data.Key]
    public Guid Id { get; set; }

    /// <summary>
    /// Identifiant du périmètre
    /// </summary>
    [DataMember]
    public Guid PerimetreId { get; set; }

    /// <summary>
    /// Identifiant du nuple enfant
    /// </summary>
    [DataMember]
    public Guid NupleEnfantId { get; set; }

    /// <summary>
    /// Identifiant de la classe metier parent
    /// </summary>
    [DataMember]
    public Guid ClasseMetierParentId { get; set; }

    /// <summary>
    /// Cardinalité 
    /// </summary>
    [DataMember]
    public EnumCardinalite? CardinaliteEnfant { get; set; }

    /// <summary>
    /// Cardinalité 
    /// </summary>
    [DataMember]
    public EnumCardinalite? CardinaliteParent { get; set; }

    /// <summary>
    /// Libellé de la relation nuple
    /// </summary>
    [DataMember]
    public string Libelle { get; set; }

    /// <summary>
    /// Indique que la relation est livrée ou non
    /// </summary>
    [DataMember]
    public bool EstLivree { get; set; }

    /// <summary>
    /// Indique que l'instance du Nuple est unique ou non
    /// </summary>
    [DataMember]
    public bool EstUnique { get; set; }

    /// <summary>
    /// Liste des parametrages existants pour le nuple
    /// </summary>
    [DataMember]
    public List<RelationNupleParametrage> ListeParametrageNuple { get; set; }

    /// <summary>
    /// Description du nuple
    /// </summary>
    [DataMember]
    public string Description { get; set; }

    /// <summary>
    /// Commentaire du Nuple
    /// </summary>
    [DataMember]
    public string Commentaire { get; set; }

    #endregion
  }
}
