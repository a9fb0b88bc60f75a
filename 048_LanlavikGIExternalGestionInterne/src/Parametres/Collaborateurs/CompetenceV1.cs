/*
 * Competence entry serialized under letters A to G. Id is the primary key and Code an alternate
 * key, so Code also identifies an entry.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.GI.External.GestionInterne.Parametres.Collaborateurs
{
  [DataContract]
  public class CompetenceV1
  {
    #region Membres de Competence

    [DataMember(Name = "A")]
    [Key]
    public Guid Id { get; set; }
    [DataMember(Name = "B")]
    [Key(KeyUsage.Alternate)]
    public string Code { get; set; }
    [DataMember(Name = "C")]
    public string Libelle { get; set; }
    /// <summary>
    /// Visible, Obligatoire and Arret are nullable bools with three states: true, false or unset.
    /// </summary>
    [DataMember(Name = "D")]
    public bool? Visible { get; set; }
    [DataMember(Name = "E")]
    public bool? Obligatoire { get; set; }
    [DataMember(Name = "F")]
    public bool? Arret { get; set; }
    /// <summary>
    /// A raw nullable int, not an enum.
    /// </summary>
    [DataMember(Name = "G")]
    public int? TypeCompetence { get; set; }
    #endregion
  }
}
