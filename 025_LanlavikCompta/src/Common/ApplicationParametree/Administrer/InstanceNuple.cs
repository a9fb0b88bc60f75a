using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
  /// <summary>
  /// Représente une instance de nuple
  /// </summary>
  [DataContract]
  public class InstanceNuple
  {
    #region Proprietes

    /// <summary>
    /// Date de début d'application
    /// </summary>
    [DataMember]
    public DateTime? DateDebutApplication { get; set; }

    /// <summary>
    /// Flag pour déterminer si l'info est Plan comptable de l'agricole
    /// </summary>
    [DataMember]
    public bool EstPlanComptableAgricole { get; set; }

    /// <summary>
    /// Identifiant de l'instance du nuple
    /// </summary>
    [DataMember]
    public Guid Id { get; set; }

    /// <summary>
    /// Liste des données valeurs des instances de nuples
    /// </summary>
    [DataMember]
    public List<DonneeValeurInstanceNuple> ListeDonneeValeurInstanceNuple { get; set; }

    /// <summary>
    /// Identifiant du nuple
    /// </summary>
    [DataMember]
    public Guid NupleId { get; set; }

    /// <summary>
    /// Identifiant du perimetre
    /// </summary>
    [DataMember]
    public Guid PerimetreId { get; set; }

    /// <summary>
    /// Flag indiquant si le nuple est livrée ou non
    /// </summary>
    [DataMember]
    public bool EstLivree { get; set; }
    #endregion
  }
}
