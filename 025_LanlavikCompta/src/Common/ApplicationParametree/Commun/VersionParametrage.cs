namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
  #region Directives

  using System;
  using System.Runtime.Serialization;
  using Lanlavik.Data;

  #endregion

  /// <summary>
  /// Version du paramétrage
  /// </summary>
  [DataContract]
  [Serializable]
  public class VersionParametrage
  {
    /// <summary>
    /// ID de la version du paramétrage
    /// </summary>
    [Key]
    [DataMember]
    public System.Guid Id
    {
      // Key of the version. The Binaire* bounds, Numero* fields, dates and VersionMajeurId are all
      // nullable, so readers must test HasValue before use.
      get; set;
    }

    /// <summary>
    /// Numéro binaire maximum de la pré-version (translation du numéro d'intermédiaire)
    /// Ce champ peut être null
    /// </summary>
    [DataMember]
    public Nullable<int> BinaireMaxIntermediaire
    {
      // The binary Min/Max pairs translate the major, intermediate and revision numbers; any of
      // them may be absent.
      get; set;
    }

    /// <summary>
    /// Numéro binaire maximum (translation du numéro de majeur)
    /// </summary>
    [DataMember]
    public System.Nullable<int> BinaireMaxMajeur
    {
      get; set;
    }

    /// <summary>
    /// Numéro binaire maximum la version courante (translation du numéro de révision)
    /// Ce champ peut être null
    /// </summary>
    [DataMember]
    public Nullable<int> BinaireMaxRevision
    {
      get; set;
    }

    /// <summary>
    /// Numéro binaire minimum de la pré-version (translation du numéro d'intermédiaire)
    /// Ce champ peut être null
    /// </summary>
    [DataMember]
    public Nullable<int> BinaireMinIntermediaire
    {
      get; set;
    }

    /// <summary>
    /// Numéro binaire minimum (translation du numéro de majeur)
    /// </summary>
    [DataMember]
    public System.Nullable<int> BinaireMinMajeur
    {
      get; set;
    }

    /// <summary>
    /// Numéro binaire minimum la version courante (translation du numéro de révision)
    /// Ce champ peut être null
    /// </summary>
    [DataMember]
    public Nullable<int> BinaireMinRevision
    {
      get; set;
    }

    /// <summary>
    /// Date de la création en base d'une version
    /// </summary>
    [DataMember]
    public DateTime? DateCreation
    {
      get; set;
    }

    /// <summary>
    /// Date de livraison au client 
    /// </summary>
    [DataMember]
    public DateTime? DateLivraisonClient
    {
      get; set;
    }

    /// <summary>
    /// Date de livraison pour les tests
    /// </summary>
    [DataMember]
    public DateTime? DateLivraisonTest
    {
      get; set;
    }

    /// <summary>
    /// ID de l'entete de la version à laquelle la version du paramétrage est rattachée (Ancien ID metier MetierID)
    /// </summary>
    [DataMember]
    public System.Guid EnteteVersionParametrageId
    {
      get; set;
    }

    /// <summary>
    /// Numéro d'intermédiaire de la présente version
    /// Ce champ peut être null
    /// </summary>
    [DataMember]
    public Nullable<int> NumeroIntermediaire
    {
      get; set;
    }

    /// <summary>
    /// Numéro de majeur de la version
    /// </summary>
    [DataMember]
    public Nullable<int> NumeroMajeur
    {
      // This is nullable here, whereas Numerotation holds plain ints. Converting between the two
      // needs an explicit rule for null.
      get; set;
    }

    /// <summary>
    /// Numéro de révision de la version
    /// Ce champ peut être null
    /// </summary>
    [DataMember]
    public Nullable<int> NumeroRevision
    {
      get; set;
    }

    /// <summary>
    /// Un des périmètres de la Version du paramétrage
    /// </summary>
    [DataMember]
    public System.Guid PerimetreId
    {
      get; set;
    }

    /// <summary>
    /// Statut de la version du paramétrage
    /// </summary>
    [DataMember]
    public EnumStatutVersion Statut
    {
      get; set;
    }

    /// <summary>
    /// Type de la version du paramétrage
    /// </summary>
    [DataMember]
    public Nullable<EnumTypeVersion> TypeVersion
    {
      get; set;
    }

    /// <summary>
    /// Clé unique (surrogate key) de la version du paramétrage majeure à laquelle cette version de paramétrage est rattachée.
    /// Ce champ peut être null
    /// </summary>
    [DataMember]
    public Nullable<System.Guid> VersionMajeurId
    {
      // A null value means no parent major version is attached.
      get; set;
    }

    /// <summary>
    /// Millésime portant sur le plus faible millésimes du problème de déploiement des planning, ces derniers pouvant 
    /// concerner un processus donné, tous les processus de livraison ou aucun Processus
    /// </summary>
    [DataMember]
    public Nullable<int> MillesimeDeBase
    {
      get; set;
    }


    /// <summary>
    /// Identifiant du domaine de diffusion du paramétrage.
    /// </summary>
    [DataMember]
    public Nullable<int> DomaineDeDiffusionId
    {
      get; set;
    }

    /// <summary>
    /// Etat de validation initiale de la version d'un dossier. 
    /// </summary>
    [DataMember]
    public EnumEtatValidation EtatValidation
    {
      // Not nullable, unlike VersionElement.EtatValidation; if nothing is sent, it takes the
      // enum's default value.
      get; set;
    }
  }
}
