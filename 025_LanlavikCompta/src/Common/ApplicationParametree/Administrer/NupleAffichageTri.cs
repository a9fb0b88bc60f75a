/*
 * Serializable data contract describing one sort key applied to a nuple display, keyed by Id.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  [DataContract]
  public class NupleAffichageTri
  {
    #region propriétés
    [DataMember, Lanlavik.Data.Key]
    public Guid Id { get; set; }

    [DataMember]
    public Guid NupleAffichageId { get; set; }

    [DataMember]
    public Guid DonneeDefinitionId { get; set; }

    [DataMember]
    public Guid PerimetreId { get; set; }

    /// <summary>
    /// Sort direction from System.ComponentModel, either Ascending or Descending, for this donnée
    /// définition column.
    /// </summary>
    [DataMember]
    public ListSortDirection Sens { get; set; }

    [DataMember]
    public int Ordre { get; set; }
    #endregion
  }
}
