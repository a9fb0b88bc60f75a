using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
  
  /// <summary>
  /// Classe représentant une ligne de l'état des traitements regroupant les informations d'une instance de traitement 
  /// </summary>
  [DataContract]
  public class LigneDeRapport
  {
    /// <summary>
    /// Identifiant du domaine du traitement associé
    /// </summary>
    [DataMember]
    public int TreatmentReportDomainId { get; set; }

    /// <summary>
    /// Type du traitement
    /// </summary>
    [DataMember]
    public  EnumTypeTraitement TreatmentReportTreatmentType { get; set; }

    /// <summary>
    /// Id de l'instance du Traitement
    /// </summary>
    [Key]
    [DataMember]
    public Guid TreatmentReportId { get; set; }

    /// <summary>
    /// Date d'écriture
    /// </summary>
    [DataMember]
    public DateTime DateEcriture { get; set; }

    /// <summary>
    /// Statuse de la ligne d'état des traitements
    /// </summary>
    [DataMember]
    public EnumStatutLog StatutLog { get; set; }

    /// <summary>
    /// Information de la ligne d'état des traitements 
    /// </summary>
    [DataMember]
    public string Information { get; set; }
  }
}
