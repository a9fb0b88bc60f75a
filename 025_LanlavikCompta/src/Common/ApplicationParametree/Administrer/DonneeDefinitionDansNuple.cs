using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Objet rassemblant les données importantes des données définitions dans un Nuple.
  /// </summary>
  [DataContract]
  public class DonneeDefinitionDansNuple
  {
    #region Propriétés
    /// <summary>
    /// Identifiant de la données définition
    /// </summary>
    [DataMember]
    public Guid Id { get; set; }

    /// <summary>
    /// Type de donnée définition
    /// </summary>
    [DataMember]
    public EnumTypeDonnee TypeDonneeDefinition { get; set; }

    /// <summary>
    /// Format de la données définition
    /// </summary>
    [DataMember]
    public string Format { get; set; }

    /// <summary>
    /// Code métier de la données définition
    /// </summary>
    [DataMember]
    public string CodeMetier { get; set; }

    /// <summary>
    /// Libellé de la données définition
    /// </summary>
    [DataMember]
    public string Libelle { get; set; }

    /// <summary>
    /// Flag pour déterminer la surchargeablite dans un plan comptable
    /// </summary>
    [DataMember]
    public bool EstSurchargeablePlanComptable { get; set; }

    /// <summary>
    /// Indique si la donnée définition est unique ou non
    /// </summary>
    [DataMember]
    public bool EstUnique { get; set; }

    /// <summary>
    /// Ordre de la colonne de la donnée définition
    /// </summary>
    [DataMember]
    public int OrdreColonne { get; set; }
    #endregion
  }
}
