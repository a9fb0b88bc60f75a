namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
  #region using

  using System;
  using System.Runtime.Serialization;
  using Lanlavik.Data;
  using Lanlavik.Compta.Common.ApplicationParametree.Commun;
  #endregion

  /// <summary>
  /// Informations sur les processus
  /// </summary>
  [DataContract]
  public class Processus
  {
    /// <summary>
    /// L'identifiant du processus
    /// </summary>
    [Key]
    [DataMember]
    public Guid Id { get; set; }

    /// <summary>
    /// L'identifiant du périmètre
    /// </summary>
    [DataMember]
    public Guid PerimetreId { get; set; }

    /// <summary>
    /// Le libellé du processus
    /// </summary>
    [DataMember]
    public string Libelle { get; set; }

    /// <summary>
    /// L'énumération du type date d'application 
    /// Ou, 2 processus peuvent se succèder (ex : clôture AN précédent, puis enregistrement AN et A0)
    /// Permet ensuite de déterminer la date de valeur des relations, pour le processus
    /// </summary>
    [DataMember]
    public EnumTypeDateApplication TypeDateApplication { get; set; }

    /// <summary>
    /// L'énumération du type de Processus
    /// </summary>
    [DataMember]
    public EnumTypeProcessus TypeProcessus { get; set; }

    /// <summary>
    /// L'énumération du type d'événement figeant les données du processus
    /// </summary>
    [DataMember]
    public EnumEvenementFigeageDonnee EvenementFigeageDonnee { get; set; }

    /// <summary>
    /// Pour savoir si un processus est distribué
    /// </summary>
    [DataMember]
    public bool EstLivree { get; set; }
  }
}
