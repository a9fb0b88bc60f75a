/*
 * Feed entry with a key Id, a display name and a link, serialized as A, B and C.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.GI.External.GestionInterne.Parametres.Collaborateurs
{
  [DataContract]
  public class FluxRSSV1
  {
    #region Propriétés

    [DataMember(Name = "A")]
    [Key]
    public Guid Id { get; set; }

    [DataMember(Name = "B")]
    public string Nom { get; set; }

    [DataMember(Name = "C")]
    public string Lien { get; set; }

    #endregion
  }
}
