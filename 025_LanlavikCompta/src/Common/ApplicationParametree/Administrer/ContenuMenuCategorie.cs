using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Représente les données d'un contenu du menu de catégorie
  /// </summary>
  [DataContract]
  public class ContenuMenuCategorie
  {
    #region Proprietés
    /// <summary>
    /// Identifiant du menu de catégorie
    /// </summary>
    [DataMember, Lanlavik.Data.Key]
    public Guid Id { get; set; }

    /// <summary>
    /// Categorie
    /// </summary>
    [DataMember]
    public CategorieNuple Categorie { get; set; }

    /// <summary>
    /// Identifiant du périmetre
    /// </summary>
    [DataMember]
    public Guid PerimetreId { get; set; }

    /// <summary>
    /// Indice de l'onglet
    /// </summary>
    [DataMember]
    public int Indice { get; set; }

    /// <summary>
    /// Indique si le menu catégorie est modifié ou non
    /// </summary>
    [DataMember]
    public bool EstModifie { get; set; }
    #endregion
  }
}
