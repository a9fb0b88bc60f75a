using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Représente les données d'une donnee de definition
  /// </summary>
  [Serializable]
  [DataContract]
  public class DonneeDefinition
  {
    #region Proprietes
    /// <summary>
    /// Identifiant de la donnée de définition
    /// </summary>
    [DataMember, Lanlavik.Data.Key]
    public Guid Id { get; set; }

    /// <summary>
    /// Identifiant de la classe metier
    /// </summary>
    [DataMember]
    public Guid? ClasseMetierId { get; set; }

    /// <summary>
    /// Code métier de la donnée
    /// </summary>
    [DataMember]
    public string CodeMetier { get; set; }

    /// <summary>
    /// Flag pour determiner  si la donnee est calculee
    /// </summary>
    [DataMember]
    public bool EstCalculee { get; set; }

    /// <summary>
    /// Flag pour indiquer si la donnée est livrée ou non
    /// </summary>
    [DataMember]
    public bool EstLivree { get; set; }

    /// <summary>
    /// Flag pour determiner  si la donnee est obsolete
    /// </summary>
    [DataMember]
    public bool EstObsolete { get; set; }

    /// <summary>
    /// Flag pour determiner la surchargeablite dans un plan comptable
    /// </summary>
    [DataMember]
    public bool EstSurchargeablePlanComptable { get; set; }

    /// <summary>
    /// Format de la donnee
    /// </summary>
    [DataMember]
    public string Format { get; set; }

    /// <summary>
    /// Libellé de la donnée
    /// </summary>
    [DataMember]
    public string Libelle { get; set; }

    /// <summary>
    /// Login de l'utilisateur
    /// </summary>
    [DataMember]
    public string LoginUtilisateur { get; set; }

    /// <summary>
    /// Date de modification de l'utilisateur
    /// </summary>
    [DataMember]
    public DateTime DateModification { get; set; }

    /// <summary>
    /// Liste des donnees calculées
    /// </summary>
    [DataMember]
    public List<DonneeCalculeeParametrage> ListeDonneeCalculeeParametrage { get; set; }

    /// <summary>
    /// Liste des donnees saisies
    /// </summary>
    [DataMember]
    public List<DonneeSaisieParametrage> ListeDonneeSaisieParametrage { get; set; }

    /// <summary>
    /// Identifiant du périmétre
    /// </summary>
    [DataMember]
    public Guid PerimetreId { get; set; }

    /// <summary>
    /// Réference de la donnée
    /// </summary>
    [DataMember]
    public string Reference { get; set; }

    /// <summary>
    /// Identifiant du nuple associé
    /// </summary>
    [DataMember]
    public Guid? NupleId { get; set; }

    /// <summary>
    /// Type de la donnée
    /// </summary>
    [DataMember]
    public EnumTypeDonnee TypeDonnee { get; set; }

    /// <summary>
    /// Indique le type complémentaire de la donnée définition
    /// </summary>
    [DataMember]
    public EnumTypeComplementaire TypeComplementaire { get; set; }

    /// <summary>
    /// Identifiant de la version
    /// </summary>
    [DataMember]
    public Guid VersionId { get; set; }

    /// <summary>
    /// commentaire décrivant à quoi sert l'information (indicatif)
    /// </summary>
    [DataMember]
    public string Commentaire { get; set; }

    /// <summary>
    /// Indique si la donnée est unique ou non
    /// </summary>
    [DataMember]
    public bool EstUnique { get; set; }

    /// <summary>
    /// Numéro de colonne de la donnée
    /// </summary>
    [DataMember]
    public int? OrdreColonne { get; set; }

    /// <summary>
    /// Donnée surchargeable
    /// </summary>
    [DataMember]
    public bool EstForcable { get; set; }

    /// <summary>
    /// SurchargeDonneeDefinition
    /// </summary>
    [DataMember]
    public SurchargeDonneeDefinition SurchargeDonneeDefinition { get; set; }

    /// <summary>
    /// Indique si la donnée est composée ou décomposé en colonne
    /// </summary>
    [DataMember]
    public bool EstDecomposable { get; set; }
    #endregion
  }
}
