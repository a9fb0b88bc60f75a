using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
  /// <summary> Objet métier pour la table <em>[CORRESP_JOURNAL_PARAM_IMPORT]</em>. </summary>
  /// <remarks> Associations : <br/> - FK_CRSPMEM_JOURNAL_PARAM_RUPTURE4 vers <see cref="TypeRupture"/>  (<seealso cref="Rupture4Id"/>)<br/> - FK_CRSPMEM_JOURNAL_PARAM_RUPTURE3 vers <see cref="TypeRupture"/>  (<seealso cref="Rupture3Id"/>)<br/> - FK_CRSPMEM_JOURNAL_PARAM_RUPTURE2 vers <see cref="TypeRupture"/>  (<seealso cref="Rupture2Id"/>)<br/> - FK_CRSPMEM_JOURNAL_PARAM_RUPTURE1 vers <see cref="TypeRupture"/>  (<seealso cref="Rupture1Id"/>)<br/> </remarks>
  [DataContract]
  public class CorrespondanceParametrageJournal : CorrespondanceParametrageBase
  {
    /// <summary>Champ <em>[Rupture4Id] [nvarchar](20) </em>.</summary>
    [DataMember]
    public TypeRupture Rupture4Id { get; set; }

    /// <summary>Champ <em>[Rupture3Id] [nvarchar](20) </em>.</summary>
    [DataMember]
    public TypeRupture Rupture3Id { get; set; }

    /// <summary>Champ <em>[Rupture2Id] [nvarchar](20) </em>.</summary>
    [DataMember]
    public TypeRupture Rupture2Id { get; set; }

    /// <summary>Champ <em>[Rupture1Id] [nvarchar](20) </em>.</summary>
    [DataMember]
    public TypeRupture Rupture1Id { get; set; }

    /// <summary>Champ <em>[POST_CPT_CONTREPARTIE] [nvarchar](20) </em>.</summary>
    [DataMember]
    public String CptContrepartie { get; set; }

    /// <summary>Champ <em>[EST_JOURNAL_EXCLU] [bit] </em>.</summary>
    /// <remarks>Ce champ ne peut pas être NULL.</remarks>
    [DataMember]
    public Boolean EstJnlExclu { get; set; }
  }
}
