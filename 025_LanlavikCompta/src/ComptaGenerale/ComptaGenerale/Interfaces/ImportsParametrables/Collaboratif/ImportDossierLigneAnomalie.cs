using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
  /// <summary> Objet métier pour la table <em>[IMPORT_DOSSIER_LIGNE_ANOMALIE_IMPORT]</em>. </summary>
  [DataContract]
  public class ImportDossierLigneAnomalie
  {
    /// <summary>Champ <em>[DOMAINE_ID] [int] </em>.</summary>
    /// <remarks>Ce champ fait partie de la clé primaire.</remarks>
    [DataMember]
    public int DomaineId { get; set; }

    /// <summary>
    /// Dossier
    /// </summary>
    [DataMember]
    public Guid DossierId { get; set; }

    /// <summary>
    /// Identifiant de l'import dossier
    /// </summary>
    [DataMember]
    public Guid ImportDossierId { get; set; }

    /// <summary>
    /// Identifiant de l'import ligne
    /// </summary>
    [DataMember]
    public Guid ImportLigneId { get; set; }

    /// <summary>Champ <em>[ID] [uniqueidentifier] </em>.</summary>
    /// <remarks>Ce champ fait partie de la clé primaire.</remarks>
    [DataMember]
    public Guid AnomalieId { get; set; }

    /// <summary>Champ <em>[IPA_DESCRIPTION_ANOMALIE] [nvarchar](64) </em>.</summary>
    /// <remarks>Ce champ ne peut pas être NULL.</remarks>
    [DataMember]
    public DescriptionAnomalie IpaDescriptionAnomalie { get; set; }

    /// <summary>Champ <em>[IPA_ANOMALIE_GRAVITE] [nvarchar](64) </em>.</summary>
    /// <remarks>Ce champ ne peut pas être NULL.</remarks>
    [DataMember]
    public AnomalieGravite IpaAnomalieGravite { get; set; }

    /// <summary>
    /// Message
    /// </summary>
    [DataMember]
    public String MessageAnomalie { get; set; }

    /// <summary>
    /// Champ
    /// </summary>
    [DataMember]
    public String Champ { get; set; }

    /// <summary>
    /// Parametre du message d'anomalie
    /// </summary>
    [DataMember]
    public String Parametre { get; set; }

    /// <summary>
    /// Num ligne
    /// </summary>
    [DataMember]
    public Nullable<Int32> NumeroLigne { get; set; }

    /// <summary>Champ <em>[CLE_RUPTURE] [nvarchar](MAX) </em>.</summary>
    [DataMember]
    public String CleRupture { get; set; }
  }
}
