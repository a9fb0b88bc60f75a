using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
  /// <summary> Objet métier pour la table <em>[CORRESP_COMMUNE_IMPORT]</em>. </summary>
  /// <remarks> Associations : <br/> - FK_CORRESP_COMMUNE_IMPORT_TYPE_RUPTURE4 vers <see cref="TypeRupture"/>  (<seealso cref="Rupture4Id"/>)<br/> - FK_CORRESP_COMMUNE_IMPORT_TYPE_RUPTURE3 vers <see cref="TypeRupture"/>  (<seealso cref="Rupture3Id"/>)<br/> - FK_CORRESP_COMMUNE_IMPORT_TYPE_RUPTURE2 vers <see cref="TypeRupture"/>  (<seealso cref="Rupture2Id"/>)<br/> - FK_CORRESP_COMMUNE_IMPORT_TYPE_RUPTURE1 vers <see cref="TypeRupture"/>  (<seealso cref="Rupture1Id"/>)<br/> </remarks>
  [DataContract]
  public class CorrespondanceCommune : ICorrespondanceBase
  {
    /// <summary>Champ <em>[DOMAINE_ID] [int] </em>.</summary>
    /// <remarks>Ce champ fait partie de la clé primaire.</remarks>
    [DataMember]
    public int DomaineId { get; set; }

    /// <summary>Champ <em>[VALEUR_ENTREE] [nvarchar](255) </em>.</summary>
    /// <remarks>Ce champ fait partie de la clé primaire.</remarks>
    [DataMember]
    public String ValeurEntree { get; set; }

    /// <summary>Champ <em>[VALEUR_SORTIE] [nvarchar](255) </em>.</summary>
    /// <remarks>Ce champ ne peut pas être NULL.</remarks>
    [DataMember]
    public String ValeurSortie { get; set; }

    /// <summary>Champ <em>[CORRESP_LIBELLE] [nvarchar](255) </em>.</summary>
    [DataMember]
    public String CorrespondanceLibelle { get; set; }
    
    /// <summary>Champ <em>[ID] [uniqueidentifier] </em>.</summary>
    /// <remarks>Ce champ fait partie de la clé primaire.</remarks>
    [DataMember]
    public Guid Id { get; set; }

    /// <summary>Champ <em>[EST_TRONCATURE_FIN] [bit] </em>.</summary>
    /// <remarks>Ce champ ne peut pas être NULL.</remarks>
    [DataMember]
    public bool EstTrancatureFin { get; set; }

    /// <summary>Champ <em>[CI_NUM_ETOILE] [int] </em>.</summary>
    [DataMember]
    public Nullable<Int32> IndiceEtoile { get; set; }
    
    /// <summary>Champ <em>[EST_JOURNAL_EXCLU] [bit] </em>.</summary>
    [DataMember]
    public Nullable<Boolean> EstJournalExclu { get; set; }

    /// <summary>Champ <em>[TYPE_TABLE_CORRESP] [nvarchar](64) </em>.</summary>
    /// <remarks>Ce champ ne peut pas être NULL.</remarks>
    [DataMember]
    public TypeTableCorrespondance TypeTableCorrespondance { get; set; }

    /// <summary>Champ <em>[POST_CPT_CONTREPARTIE] [nvarchar](20) </em>.</summary>
    [DataMember]
    public String CompteContrepartieJournal { get; set; }
    
    /// <summary>Champ <em>[POST_CPT_CENTRALISATEUR] [nvarchar](20) </em>.</summary>
    [DataMember]
    public String CompteCentralisateur { get; set; }
    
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
  }
}
