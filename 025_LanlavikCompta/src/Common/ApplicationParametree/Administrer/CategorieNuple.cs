using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Représente les données d'une catégorie nuple
  /// </summary>
  [DataContract]
  public class CategorieNuple
  {
    #region Propriétés
    /// <summary>
    /// Identifiant de la catégorie
    /// </summary>
    [DataMember, Lanlavik.Data.Key]
    public Guid Id { get; set; }

    /// <summary>
    /// Nom de la catégorie
    /// </summary>
    [DataMember]
    public string Nom { get; set; }

    /// <summary>
    /// Identifiant du périmetre de création
    /// </summary>
    [DataMember]
    public Guid PerimetreCreationId { get; set; }

    /// <summary>
    /// Identifiant du processus
    /// </summary>
    [DataMember]
    public Guid ProcessusId { get; set; }

    /// <summary>
    /// Indique si le menu catégorie est déplié ou non
    /// </summary>
    [DataMember]
    public bool EstDepliee { get; set; }

    /// <summary>
    /// Indique si le menu catégorie est modifié ou non
    /// </summary>
    [DataMember]
    public bool EstModifie { get; set; }

    /// <summary>
    /// Indique si le menu catégorie est livré ou non
    /// </summary>
    [DataMember]
    public bool EstLivree { get; set; }

    /// <summary>
    /// Liste des nuples contenues dans la catégorie
    /// </summary>
    [DataMember]
    public List<Nuple> ListeNuple { get; set; }

    #endregion
  }
}
