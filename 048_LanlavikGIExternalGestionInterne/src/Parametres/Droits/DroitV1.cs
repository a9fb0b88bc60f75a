/*
 * One right that ties an application feature and module to a role code, with a target scope and a
 * workplace. Members use wire names A to F.
 */
using Lanlavik.Data;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Parametres.Droits
{
  [DataContract]
  public class DroitV1
  {
    #region membres de IDonneesGeneriques

    /// <summary>
    /// Typed as a string here, whereas RoleV1 types its application as the ApplicationV1 enum.
    /// </summary>
    [DataMember(Name = "A")]
    public string ApplicationId { get; set; }
    [DataMember(Name = "B")]
    public string FonctionnaliteCode { get; set; }
    [DataMember(Name = "C")]
    public string ModuleApplicatifCode { get; set; }
    [DataMember(Name = "D")]
    public string CodeRole { get; set; }
    /// <summary>
    /// PourQuiV1 is a flags enum, so scopes combine: Moi | Groupe = 1 | 2 = 3. Aucun (0) targets
    /// nobody.
    /// </summary>
    [DataMember(Name = "E")]
    public PourQuiV1 PourQui { get; set; }
    [DataMember(Name = "F")]
    public string LieuTravail { get; set; }

    #endregion
  }
}
