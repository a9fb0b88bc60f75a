/*
 * Groups the four preference sections into one contract under wire names A to D. A section left
 * out of the payload deserializes as null.
 */
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Parametres
{
  [DataContract]
  public class PreferencesV1
  {
    [DataMember(Name = "A")]
    public PreferencesGeneralesV1 PreferencesGenerales { get; set; }
    [DataMember(Name = "B")]
    public PreferencesCollaborateurV1 PreferencesCollaborateur { get; set; }
    [DataMember(Name = "C")]
    public PreferencesClientV1 PreferencesClient { get; set; }
    [DataMember(Name = "D")]
    public PreferencesOutilsCollaboratifsV1 OutilsCollaboratifs { get; set; }
  }
}
