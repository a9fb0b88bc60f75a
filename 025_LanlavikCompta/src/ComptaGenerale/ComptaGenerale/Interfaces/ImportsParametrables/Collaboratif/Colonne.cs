using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
  /// <summary> Objet métier pour la table <em>[COLONNE_IMPORT]</em>. </summary>
  [DataContract]
  public class Colonne
  {
    /// <summary>Champ <em>[DOMAINE_ID] [int] </em>.</summary>
    /// <remarks>Ce champ fait partie de la clé primaire.</remarks>
    [DataMember]
    public int DomaineId { get; set; }

    /// <summary>Champ <em>[INTERFACE_ID] [uniqueidentifier] </em>.</summary>
    /// <remarks>Ce champ fait partie de la clé primaire.</remarks>
    [DataMember]
    public Guid InterfaceId { get; set; }

    /// <summary>Champ <em>[SEGMENT_ID] [uniqueidentifier] </em>.</summary>
    /// <remarks>Ce champ fait partie de la clé primaire.</remarks>
    [DataMember]
    public Guid SegmentId { get; set; }

    /// <summary>Champ <em>[ID] [uniqueidentifier] </em>.</summary>
    /// <remarks>Ce champ fait partie de la clé primaire.</remarks>
    [DataMember]
    public Guid Id { get; set; }

    /// <summary>Champ <em>[COL_TYPE_COL] [nvarchar](20) </em>.</summary>
    /// <remarks>Ce champ ne peut pas être NULL.</remarks>
    [DataMember]
    public TypeCol TypeCol { get; set; }

    /// <summary>Champ <em>[TYPE_INTERFACE] [nvarchar](20) </em>.</summary>
    /// <remarks>Ce champ ne peut pas être NULL.</remarks>
    [DataMember]
    public TypeInterface TypeInterface { get; set; }

    /// <summary>Champ <em>[ORDRE_BRUT] [int] </em>.</summary>
    /// <remarks>Ce champ ne peut pas être NULL.</remarks>
    [DataMember]
    public int OrdreBrut { get; set; }

    /// <summary>Champ <em>[NB_DECIMALE] [smallint] </em>.</summary>
    [DataMember]
    public Nullable<Int16> NbDecimal { get; set; }

    /// <summary>Champ <em>[FORMAT_DATE] [nvarchar](20) </em>.</summary>
    [DataMember]
    public String FormatDate { get; set; }

    /// <summary>Champ <em>[FORMULE_TEXTE] [nvarchar](40) </em>.</summary>
    [DataMember]
    public String FormuleTexte { get; set; }

    /// <summary>Champ <em>[SUPPR_ESPACE] [bit] </em>.</summary>
    /// <remarks>Ce champ ne peut pas être NULL.</remarks>
    [DataMember]
    public Boolean EstSupprEspaces { get; set; }

    /// <summary>Champ <em>[FLAG_INDIC_VRAI] [nvarchar](1) </em>.</summary>
    [DataMember]
    public String FlagIndicateurVrai { get; set; }

    /// <summary>Champ <em>[CI_NUM_ORDRE] [int] </em>.</summary>
    [DataMember]
    public Nullable<Int32> OrdreConcatenation { get; set; }

    /// <summary>Champ <em>[CF_POS] [int] </em>.</summary>
    [DataMember]
    public Nullable<Int32> PositionDebutColonneFixe { get; set; }

    /// <summary>Champ <em>[SEP_DEC_MIL] [nvarchar](4) </em>.</summary>
    [DataMember]
    public String SeparateurMillier { get; set; }

    /// <summary>Champ <em>[SEP_DEC_DEC] [nvarchar](1) </em>.</summary>
    [DataMember]
    public String SeparateurDecimal { get; set; }
  }
}
