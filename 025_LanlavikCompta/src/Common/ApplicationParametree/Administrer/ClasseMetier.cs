using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Représente les données d'un classe metier
  /// </summary>
  [DataContract]
  public class ClasseMetier
  {
    #region Propriétés
    /// <summary>
    /// Identifiant de la classe metier
    /// </summary>
    [DataMember, Lanlavik.Data.Key]
    public Guid Id { get; set; }

    /// <summary>
    /// Identifiant du périmétre
    /// </summary>
    [DataMember]
    public Guid PerimetreId { get; set; }

    /// <summary>
    /// Identifiant du processus
    /// </summary>
    [DataMember]
    public Guid ProcessusId { get; set; }

    /// <summary>
    /// Libellé de la classe métier
    /// </summary>
    [DataMember]
    public string Libelle { get; set; }

    /// <summary>
    /// Indique si la classe métier est livrée ou non
    /// </summary>
    [DataMember]
    public bool EstLivree { get; set; }

    /// <summary>
    /// Type de date d'application de la classe métier
    /// </summary>
    [DataMember]
    public EnumTypeDateApplication TypeDateApplication { get; set; }

    /// <summary>
    /// Type de la classe métier 
    /// </summary>
    [DataMember]
    public EnumTypeClasseMappage? TypeClasseMappage { get; set; }

    /// <summary>
    /// Indique si la classe métier est de type singleton ou non
    /// </summary>
    [DataMember]
    public bool EstSingleton { get; set; }

    /// <summary>
    /// Indique si la classe métier est de type étalon ou non
    /// </summary>
    [DataMember]
    public bool EstEtalon { get; set; }

    /// <summary>
    /// Description de la classe métier
    /// </summary>
    [DataMember]
    public string Description { get; set; }

    /// <summary>
    /// Commentaire de la classe métier
    /// </summary>
    [DataMember]
    public string Commentaire { get; set; }
    #endregion
  }
}
