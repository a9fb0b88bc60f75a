using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Informations de l'échange transmises avec le fichier : dossier, collaborateur, date de génération et versions.
  /// </summary>
  [DataContract(Namespace = "")]
  public class BramerioInfoSauvegarde
  {
    [DataMember]
    public Guid DossierId { get; set; }

    [DataMember]
    public string CodeDossier { get; set; }

    [DataMember]
    public int DomaineId { get; set; }

    [DataMember]
    public Guid EntrepriseId { get; set; }

    [DataMember]
    public Guid CollaborateurId { get; set; }

    [DataMember]
    public string CodeCollaborateur { get; set; }

    [DataMember]
    public DateTime DateGenerationEchange { get; set; }

    /// <summary>
    /// Version de l'application qui a généré l'échange.
    /// </summary>
    [DataMember]
    public Version VersionApplication { get; set; }

    /// <summary>
    /// Version du schéma de la base au moment de l'échange.
    /// </summary>
    [DataMember]
    public Version VersionSchemaCOPROFI { get; set; }
  }
}
