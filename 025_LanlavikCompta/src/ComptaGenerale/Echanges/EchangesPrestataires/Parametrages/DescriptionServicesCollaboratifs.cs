/*
 * Holds one on/off flag per collaborative service and is the type of
 * DefinitionCollaboratif.ServicesCollaboratifs. Every flag is a bool that defaults to false, so a
 * new instance, or one deserialized without a given member, reports those services as inactive.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  [DataContract]
  public class DescriptionServicesCollaboratifs
  {
    [DataMember]
    public bool EstServiceCollaboratifAnalytiqueActif { get; set; }

    [DataMember]
    public bool EstServiceCollaboratifZCaisseActif { get; set; }

    [DataMember]
    public bool EstServiceCollaboratifQualificationRelevesBancaireActif { get; set; }

    [DataMember]
    public bool EstServiceCollaboratifConsultationActif { get; set; }

    [DataMember]
    public bool EstServiceCollaboratifGestionAchatVentesTresoActif { get; set; }

    [DataMember]
    public bool EstServiceCollaboratifDeclarationTVAActif { get; set; }

    [DataMember]
    public bool EstServiceCollaboratifReglementsFournisseursActif { get; set; }

    [DataMember]
    public bool EstServiceCollaboratifImportActif { get; set; }
  }
}
