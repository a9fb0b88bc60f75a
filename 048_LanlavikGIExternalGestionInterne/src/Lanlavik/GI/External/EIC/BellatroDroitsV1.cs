/*
 * Bundles in one contract the reference data the extranet needs for rights: sites, groups,
 * sectors, roles, competences, folder-access rights, collaborators and notification settings.
 * Members keep their property names on the wire.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.EIC
{
  /// <summary>
  /// Structure pour l'extranet, contenant les droits en daté
  /// </summary>
  [DataContract]
  public class BellatroDroitsV1
  {
    #region Attributes data members

    [DataMember]
    public string LibelleSites { get; set; }
    [DataMember]
    public string LibelleGroupes { get; set; }
    [DataMember]
    public string LibelleSecteurs { get; set; }
    [DataMember]
    public List<BellatroSiteV1> ListeSites { get; set; }
    [DataMember]
    public List<BellatroGroupeV1> ListeGroupes { get; set; }
    [DataMember]
    public List<BellatroSecteurV1> ListeSecteurs { get; set; }
    [DataMember]
    public List<BellatroRoleV1> ListeRoles { get; set; }
    [DataMember]
    public List<SolriTixetenceV1> ListeCompetences { get; set; }
    [DataMember]
    public List<BellatroDroitAccesDossierV1> ListeDroitsAccesDossiers { get; set; }
    /// <summary>
    /// BellatroCollaborateurV1 stores its roles and folder access as strings, not as objects from
    /// ListeRoles or ListeDroitsAccesDossiers.
    /// </summary>
    [DataMember]
    public List<BellatroCollaborateurV1> ListeCollaborateurs { get; set; }
    /// <summary>
    /// A single object, not a list, so one notification setup travels with the whole rights bundle.
    /// </summary>
    [DataMember]
    public BellatroParametrageNotificationsV1 ParametrageNotifications { get; set; }

    #endregion
  }
}
