using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
  /// <summary>
  /// Objet Transfert représentant une situation pour les échanges avec les prestataires
  /// </summary>
  [DataContract]
  public class SituationEchangesPrest
  {
    /// <summary>
    /// Date de début
    /// </summary>
    [DataMember]
    public DateTime DtDebut { get; set; }

    /// <summary>
    /// Date de fin
    /// </summary>
    [DataMember]
    public DateTime DtFin { get; set; }

    /// <summary>
    /// IdFonctionnel
    /// </summary>
    [DataMember]
    public Guid IdFonctionnel { get; set; }

    /// <summary>
    /// Libellé
    /// </summary>
    [DataMember]
    public string Libelle { get; set; }
  }
}
