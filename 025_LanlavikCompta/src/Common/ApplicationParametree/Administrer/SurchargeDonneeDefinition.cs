using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ServiceModel.Streaming;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Représente les données de l'écran Surcharger la donnée
  /// </summary>
  [Serializable]
  [DataContract]
  public class SurchargeDonneeDefinition
  {
    #region Propriétés

    /// <summary>
    /// Identifiant de la surcharge de la donnee définition
    /// </summary>
    [DataMember, Lanlavik.Data.Key]
    public Guid Id { get; set; }

    /// <summary>
    /// Date de fin d'application surcharge domaine
    /// </summary>
    [DataMember]
    public DateTime? DateFinSurchargeDomaine { get; set; }

    /// <summary>
    /// Date de fin d'application surcharge dossier
    /// </summary>
    [DataMember]
    public DateTime? DateFinSurchargeDossier { get; set; }

    /// <summary>
    /// Identifiant de la donnée définition
    /// </summary>
    [DataMember]
    public Guid DonneeDefinitionId { get; set; }

    /// <summary>
    /// Flag indiquant si la donnée paramétrée est surchargeable domaine
    /// </summary>
    [DataMember]
    public bool EstSurchargeableDomaine { get; set; }

    /// <summary>
    /// Type de surcharge de la donnée définition
    /// </summary>
    [DataMember]
    public EnumTypeSurchargeDossier TypeSurchargeDossier { get; set; }

    /// <summary>
    /// Identifiant du périmètre
    /// </summary>
    [DataMember]
    public Guid PerimetreId { get; set; }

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
    /// Date de fin d'application surcharge domaine dernière version livrée
    /// </summary>
    [DataMember]
    public DateTime? DateFinSurchargeDomaineDerniereVersionLivree { get; set; }

    /// <summary>
    /// Date de fin d'application surcharge dossier dernière version livrée
    /// </summary>
    [DataMember]
    public DateTime? DateFinSurchargeDossierDerniereVersionLivree { get; set; }

    /// <summary>
    /// Flag indiquant si la donnée paramétrée est surchargeable domaine dernière version livrée
    /// </summary>
    [DataMember]
    public bool? EstSurchargeableDomaineDerniereVersionLivree { get; set; }

    /// <summary>
    /// Type de surcharge de la donnée définition dernière version livrée
    /// </summary>
    [DataMember]
    public EnumTypeSurchargeDossier? TypeSurchargeDossierDerniereVersionLivree { get; set; }


    #endregion
  }
}
