using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Parametres
{
  [DataContract]
  public class PreferencesOutilsCollaboratifsV1
  {
    /// <summary>
    /// Each tool has an activation flag followed by its web address and provider name.
    /// </summary>
    [DataMember(Name = "A")]
    public bool ActivationOutilGed { get; set; }

    [DataMember(Name = "B")]
    public string AdresseWebGed { get; set; }

    [DataMember(Name = "C")]
    public string NomPrestataireWebGed { get; set; }

    [DataMember(Name = "D")]
    public bool ActivationOutilComptaCollaboratif { get; set; }

    [DataMember(Name = "E")]
    public string AdresseWebCompta { get; set; }

    [DataMember(Name = "F")]
    public string NomPrestataireWebCompta { get; set; }

    [DataMember(Name = "J")]
    public string NomExpediteur { get; set; }

    [DataMember(Name = "K")]
    public string EmailExpediteur { get; set; }

    /// <summary>
    /// A plain int; no enum constrains its values in this class.
    /// </summary>
    [DataMember(Name = "L")]
    public int ChoixExpediteurEmail { get; set; }
  }
}
