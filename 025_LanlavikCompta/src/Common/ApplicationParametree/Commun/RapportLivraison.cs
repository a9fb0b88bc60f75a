using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
  
  /// <summary>
  /// Classe correspond à la table T_RPT_LVR_REPORTLIVRAISON_RPT
  /// </summary>
  [DataContract]
  public class RapportLivraison
  {

    /// <summary>
    /// Identifiant du domaine du traitement associé
    /// </summary>
    [Key]
    [DataMember]
    public int TreatmentReportDomainId { get; set; }

    /// <summary>
    /// Type du traitement
    /// </summary>
    [Key]
    [DataMember]
    public EnumTypeTraitement TreatmentReportTreatmentType { get; set; }

    /// <summary>
    /// Id de l'instance du Traitement
    /// </summary>
    [Key]
    [DataMember]
    public Guid TreatmentReportId { get; set; }

    /// <summary>
    /// Packager Id du rapport de livraison
    /// </summary>
    [DataMember]
    public Nullable<Guid> PackagerId { get; set; }


    /// <summary>
    /// Identifiant de la version de paramétrage sur laquelle porte le rapport de livraison
    /// </summary>
    [DataMember]
    public Nullable<Guid> VersionParametrageId { get; set; }

  }
}
