/*
 * Carries one collaborator's identity, placement, access flags and role codes as a data contract.
 * Each property is a DataMember with no explicit Name, so the property name is the wire name, and
 * renaming a property changes the contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.EIC
{
  [DataContract]
  public class BellatroCollaborateurV1
  {
    #region Attributes

    [DataMember]
    public Guid Id { get; set; }

    [DataMember]
    public string Code { get; set; }

    [DataMember]
    public string Nom { get; set; }

    [DataMember]
    public string Prenom { get; set; }

    [DataMember]
    public string HashMotDePasse { get; set; }

    [DataMember]
    public string Email { get; set; }

    /// <summary>
    /// SiteId is not nullable, so a collaborator always carries a site value, which is Guid.Empty
    /// when unset. GroupeId, SecteurId and ManagerId may be null.
    /// </summary>
    [DataMember]
    public Guid SiteId { get; set; }

    [DataMember]
    public Guid? GroupeId { get; set; }

    [DataMember]
    public Guid? SecteurId { get; set; }
    
    [DataMember]
    public string Competence { get; set; }
    
    [DataMember]
    public string DroitAccesDossier { get; set; }

    [DataMember]
    public Guid? ManagerId { get; set; }

    [DataMember]
    public bool EstAdministrateurEDI { get; set; }

    [DataMember]
    public bool DroitPoserVisaEDI { get; set; }

    [DataMember]
    public bool VisibibleDansLesListes { get; set; }

    /// <summary>
    /// Role codes are plain strings. The list has no initializer, so it stays null when the payload
    /// omits it.
    /// </summary>
    [DataMember]
    public List<string> ListeRoles { get; set; }

    #endregion
  }
}
