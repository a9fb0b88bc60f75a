/*
 * Describes a client family with its VAT situation, central account and a numbering range. Members
 * serialize under single letters A to K, so the letter is the contract, and changing one breaks
 * compatibility with existing payloads.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Parametres.Droits;

namespace Lanlavik.GI.External.GestionInterne.Parametres.Clients
{
  [DataContract]
  public class FamilleV1
  {
    #region Données générales

    /// <summary>
    /// [Key] from Lanlavik.Data marks Id as the identifier.
    /// </summary>
    [DataMember(Name = "A")]
    [Key]
    public Guid Id { get; set; }

    [DataMember(Name = "B")]
    public string Code { get; set; }

    [DataMember(Name = "C")]
    public string Libelle { get; set; }

    [DataMember(Name = "D")]
    public string SituationTva { get; set; }

    [DataMember(Name = "E")]
    public string CompteCentralisateur { get; set; }

    [DataMember(Name = "F")]
    public bool Defaut { get; set; }

    /// <summary>
    /// TypeFamilleV1 is a flags enum whose members start at 1, so combinations such as Client |
    /// Prospect (2 | 4 = 6) are valid values.
    /// </summary>
    [DataMember(Name = "G")]
    public TypeFamilleV1 TypeFamille { get; set; }

    [DataMember(Name = "H")]
    public string Radical { get; set; }

    /// <summary>
    /// The three counters are plain ints; the class checks no order between start, current and end.
    /// </summary>
    [DataMember(Name = "I")]
    public int CompteurDebut { get; set; }

    [DataMember(Name = "J")]
    public int CompteurFin { get; set; }

    [DataMember(Name = "K")]
    public int CompteurActuel { get; set; }
    #endregion
  }
}
