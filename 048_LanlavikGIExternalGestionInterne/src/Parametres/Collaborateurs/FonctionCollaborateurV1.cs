/*
 * Collaborator function with a key Id, a code and a label under wire names A, B and C. Putting
 * [Key] before [DataMember] has no effect.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.GI.External.GestionInterne.Parametres.Collaborateurs
{
  [DataContract]
  public class FonctionCollaborateurV1
  {
    #region Attributes

    [Key]
    [DataMember(Name = "A")]
    public Guid Id { get; set; }

    [DataMember(Name = "B")]
    public string Code { get; set; }

    [DataMember(Name = "C")]
    public string Libelle { get; set; }

    #endregion
  }
}
