namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
  #region Directives

  using System;
  using System.Runtime.Serialization;
  using Lanlavik.Data;

  #endregion

  #region Class RelationNuplePourUtilisation

  /// <summary>
  /// Cette classe correspond à la structure de REL_RELATION_NUPLE et REL_RELATION_NUPLE_HISTORIQUE (et donc des tables Definition et Parametre associées)
  /// Elle est utilisée notamment pour la mise en place des filtres
  /// </summary>
  [DataContract(Name = "RNU")]
  [Serializable]
  [KnownType(typeof(RelationNupleDetail))]
  public class RelationNuplePourUtilisation
  {
    /// <summary>
    /// La clé unique de la relation
    /// </summary>
    [Key]
    [DataMember]
    public System.Guid Id
    {
      // Primary key of the relation, marked with Key; it is serialized under its plain property
      // name, unlike the other members, which use short aliases.
      get; set;
    }

    /// <summary>
    /// La clé n-uple enfant
    /// </summary>
    [DataMember(Name = "NE")]
    public System.Guid NupleEnfantId
    {
      // Serialized as "NE". The short member names keep the payload small, and changing one breaks
      // peers that still expect the old name.
      get; set;
    }

    /// <summary>
    /// Clé d'identification de la Classe Métier parente / propriétaire de l'enfant
    /// </summary>
    [DataMember(Name = "CMP")]
    public System.Guid ClasseMetierParentId
    {
      get; set;
    }

    /// <summary>
    /// Cardinalité enfant de la relation
    /// </summary>
    [DataMember(Name = "CE")]
    public EnumCardinalite CardinaliteEnfant
    {
      // Serialized as "CE". Renaming an EnumCardinalite value changes what peers deserialize, so
      // the contract must stay aligned on both sides.
      get; set;
    }

    /// <summary>
    /// Libellé de la relation, pour l'afficher dans le cas d'une table SHARED sans accès à ses infos dans la table parentes.
    /// </summary>
    [DataMember(Name = "L")]
    public string Libelle
    {
      get; set;
    }

    /// <summary>
    /// Indique si cette relation est unique pour le n-uple (plusieurs relations possibles)
    /// Utile pour les relations vers un processus par ex.
    /// </summary>
    [DataMember(Name = "EU")]
    public bool EstUnique
    {
      // A bool defaults to false, so a sender that omits "EU" yields a non-unique relation.
      get; set;
    }

    /// <summary>
    ///  Populé dans le cas des n-uples de type shared, indique le périmètre correspondant à la partie spécifique du n-uple
    /// </summary>
    [DataMember(Name = "P")]
    public string Perimetre
    {
      // This is filled only for shared n-uples. For any other n-uple, expect null.
      get; set;
    }
  }

  #endregion
}
