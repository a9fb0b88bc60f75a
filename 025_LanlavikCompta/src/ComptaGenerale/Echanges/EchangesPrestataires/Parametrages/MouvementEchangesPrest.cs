using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Objet Transfert représentant un mouvement pour les échanges avec les prestataires
  /// </summary>
  [DataContract]
  public class MouvementEchangesPrest
  {
    /// <summary>
    /// Id du mouvement
    /// </summary>
    [DataMember]
    public Guid Id { get; set; }

    /// <summary>
    /// Id du compte
    /// </summary>
    [DataMember]
    public Guid CompteId { get; set; }

    /// <summary>
    /// Id de l'exercice
    /// </summary>
    [DataMember]
    public Guid ExerciceId { get; set; }

    /// <summary>
    /// Numéro de compte
    /// </summary>
    [DataMember]
    public string NumeroCompte { get; set; }

    /// <summary>
    /// Date de pièce
    /// </summary>
    [DataMember]
    public DateTime? DatePiece { get; set; }

    /// <summary>
    /// Montant débit
    /// </summary>
    [DataMember]
    public decimal? MontantDebit { get; set; }

    /// <summary>
    /// Montant crédit
    /// </summary>
    [DataMember]
    public decimal? MontantCredit { get; set; }
  }
}
