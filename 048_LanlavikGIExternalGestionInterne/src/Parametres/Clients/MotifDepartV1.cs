/*
 * Reason-for-leaving entry with a key Id, a code and a label, serialized as A, B and C.
 */
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Parametres.Clients
{
  [DataContract]
  public class MotifDepartV1
  {
    #region Membres Motif de départ

    [DataMember(Name="A")]
    [Key]
    public Guid Id { get; set; }
    [DataMember(Name = "B")]
    public string Code { get; set; }
    [DataMember(Name = "C")]
    public string Libelle { get; set; }
    #endregion
  }
}
