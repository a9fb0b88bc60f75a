/*
 * Role with a key Id, a code, a label and its application, on wire names A to D.
 */
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Parametres.Droits
{
  [DataContract]
  public class RoleV1
  {
    #region Membres de Role

    [DataMember(Name = "A")]
    [Key]
    public Guid Id { get; set; }
    [DataMember(Name = "B")]
    public string Code { get; set; }
    [DataMember(Name = "C")]
    public string Libelle { get; set; }
    /// <summary>
    /// ApplicationV1 is a flags enum, so one value may name several applications: Tortalia |
    /// Isafact = 1 | 4 = 5.
    /// </summary>
    [DataMember(Name = "D")]
    public ApplicationV1 ApplicationId { get; set; }

    #endregion
  }
}
