using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
  /// <summary>
  /// Représente les données d'un nuple
  /// </summary>
  [DataContract]
  public class Nuple
  {
    #region Propriéteés
    /// <summary>
    /// Identifiant du nuple
    /// </summary>
    [DataMember, Lanlavik.Data.Key]
    public Guid Id { get; set; }

    /// <summary>
    /// Libellé du nuple
    /// </summary>
    [DataMember]
    public string Libelle { get; set; }

    /// <summary>
    /// Identifiant du périmetre
    /// </summary>
    [DataMember]
    public Guid PerimetreId { get; set; }

    /// <summary>
    /// Flag indiquant si le nuple est multivalué ou non
    /// </summary>
    [DataMember]
    public bool EstMultivaluee { get; set; }

    /// <summary>
    /// Flag indiquant si le nuple est livrée ou non
    /// </summary>
    [DataMember]
    public bool EstLivree { get; set; }

    /// <summary>
    /// Identifiant du processus
    /// </summary>
    [DataMember]
    public Guid ProcessusId { get; set; }

    /// <summary>
    /// Flag indiquant si le nuple est surchargeable au domaine
    /// </summary>
    [DataMember]
    public bool EstSurchargeableDomaine { get; set; }

    /// <summary>
    /// Date de fin d'application de la surcharge au domaine
    /// </summary>
    [DataMember]
    public DateTime? DateFinSurchargeDomaine { get; set; }

    /// <summary>
    /// Flag indiquant si le nuple est surchargeable au plan comptable agricole
    /// </summary>
    [DataMember]
    public bool EstSurchargeablePlanComptableAgricole { get; set; }

    /// <summary>
    /// Identifiant de la catégorie
    /// </summary>
    [DataMember]
    public Guid CategorieId { get; set; }

    #endregion
  }
}
