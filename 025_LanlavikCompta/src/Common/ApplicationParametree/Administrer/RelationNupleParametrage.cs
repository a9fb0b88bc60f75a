namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  #region Using

  using System;
  using System.Runtime.Serialization;
  using Lanlavik.Data;
  using Lanlavik.Compta.Common.ApplicationParametree.Commun;

  #endregion

  /// <summary>
  /// Classe représentant une relation
  /// </summary>
  [DataContract]
  public class RelationNupleParametrage : IDateApplication
  {
    /// <summary>
    /// La clé unique de la relation logique
    /// </summary>
    [Key]
    [DataMember]
    public Guid Id
    {
      // Key of a logical relation produced by splitting a RelationNuple.
      get; set;
    }

    /// <summary>
    /// Donnée nécessaire au calcul du codage à l'aide de l'algorithme (obtention ou incrémentation) associé à la relation / donnée
    /// </summary>
    [DataMember]
    public ControleSaisie ControleSaisie
    {
      get; set;
    }

    /// <summary>
    /// Date de début d'application correspondant à la relation logique. 
    /// </summary>
    [DataMember]
    public Nullable<System.DateTime> DateDebutApplication
    {
      // A null value means no start date of application is set.
      get; set;
    }

    /// <summary>
    /// la clé unique de la relation dans REL_RelationNuple dont l'éclatement (en tant que FK_RelementRgleur surcouche) est la source de cette relation
    /// puisque cette relation est issue de son eclatement
    /// </summary>
    [DataMember]
    public Guid RelationNupleId
    {
      // The source RelationNuple whose splitting produced this relation.
      get; set;
    }

    /// <summary>
    /// Formule de valorisation en cas de reprise
    /// </summary>
    [DataMember]
    public DonneeFormule ValeurNupleFormuleReprise
    {
      get; set;
    }

    /// <summary>
    /// Formule de valorisation à l'initialisation 
    /// </summary>
    [DataMember]
    public DonneeFormule ValeurNupleFormuleInitialisation
    {
      get; set;
    }

    /// <summary>
    /// Donnée nécessaire à l'éclatement de la relation pour lier les nuples à l'aide de la X-Ref. 
    /// </summary>
    [DataMember]
    public Guid PerimetreId
    {
      // The perimeter used to link the n-uples through the X-Ref when the relation is split.
      get; set;
    }
  }
}
