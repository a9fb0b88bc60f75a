namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  #region Using
  using System.Collections.Generic;
  using System.Runtime.Serialization;
  using Lanlavik.Compta.Common.ApplicationParametree.Commun;
  using System;
  #endregion

  /// <summary>
  /// Paramètre contenant la liste des NupleAffichage à ajouter, modifier ou supprimer et leurs NupleAffichageDonneeDefinitions et NupleAffichageTris à ajouter ou à supprimer
  /// Et les identifiants des périmètres
  /// </summary>
  [DataContract]
  public class ParametreEnregistrerListeNupleAffichage
  {

    // -- Fields --

    /// <summary>
    /// Liste des NupleAffichage à sauvegarder
    /// </summary>
    [DataMember]
    public IList<NupleAffichage> ListeNupleAffichageAjout
    {
      // Three lists split the NupleAffichage by operation: add, modify and delete.
      get; set;
    }
    /// <summary>
    /// Liste des NupleAffichage à modifier
    /// </summary>
    [DataMember]
    public IList<NupleAffichage> ListeNupleAffichageModif
    {
      get; set;
    }
    /// <summary>
    /// Liste des NupleAffichage à supprimerer
    /// </summary>
    [DataMember]
    public IList<NupleAffichage> ListeNupleAffichageSuppr
    {
      get; set;
    }

    #region NupleAffichageDonneeDefinition

    /// <summary>
    /// La liste des Ids des données définitions associées aux NupleAffichage à enregistrer
    /// </summary>
    /// <remarks>A mettre à la même longeur que ListeNupleAffichageAjoutId</remarks>
    [DataMember]
    public List<Guid> ListeNupleAffichageDonneeDefinitionAjoutId
    {
      // Index-aligned with the added NupleAffichage, so it must have the same length; a mismatch
      // pairs ids with the wrong entries.
      get; set;
    }
    /// <summary>
    /// La liste des Ids des données définitions associées aux NupleAffichage à modifier
    /// </summary>
    /// <remarks>A mettre à la même longeur que ListeNupleAffichageModifId</remarks>
    [DataMember]
    public List<Guid> ListeNupleAffichageDonneeDefinitionModifId
    {
      // Index-aligned with the modified NupleAffichage, so it must have the same length.
      get; set;
    }
    /// <summary>
    /// Liste des NupleAffichageDonneeDefinition à supprimer
    /// </summary>
    [DataMember]
    public List<NupleAffichageDonneeDefinition> ListeNupleAffichageDonneeDefinitionSuppr
    {
      // Deletions carry whole objects rather than ids.
      get; set;
    }

    #endregion

    #region NupleAffichageTri

    /// <summary>
    /// La liste des Ids des données définitions associées aux NupleAffichage à enregistrer
    /// </summary>
    /// <remarks>A mettre à la même longeur que ListeNupleAffichageAjoutId</remarks>
    [DataMember]
    public List<Guid> ListeNupleAffichageTriAjoutId
    {
      // The same alignment rule applies to sorts: one entry per added NupleAffichage.
      get; set;
    }
    /// <summary>
    /// La liste des Ids des données définitions associées aux NupleAffichage à modifier
    /// </summary>
    /// <remarks>A mettre à la même longeur que ListeNupleAffichageModifId</remarks>
    [DataMember]
    public List<Guid> ListeNupleAffichageTriModifId
    {
      // One entry per modified NupleAffichage, in the same order.
      get; set;
    }
    /// <summary>
    /// Liste des NupleAffichageTri à supprimer
    /// </summary>
    [DataMember]
    public List<NupleAffichageTri> ListeNupleAffichageTriSuppr
    {
      get; set;
    }

    #endregion
    /// <summary>
    /// La liste des identifiants des périmètres nécessaires pour mettre à jour une classe Métier et ses relations selon ses spécificités (visibilité, dimension, ...)
    /// A sauvegarder (à vérifier que l'ile est chargé)
    /// Sauf PerimetreCourantId
    /// </summary>
    [DataMember]
    public IEnumerable<Guid> ListePerimetreId
    {
      // The current perimeter is excluded and passed separately in PerimetreId.
      get; set;
    }

    /// <summary>
    /// L'identifiant du périmètre courant dont sera issu la classe métier générique 
    /// Nécessaire pour les cas de RelationClasseMetierFiltree ou pour les classes issues d'un TAO dynamique [Particulier]
    /// </summary>
    [DataMember]
    public Guid PerimetreId
    {
      // The current perimeter, needed for RelationClasseMetierFiltree and for classes from a
      // dynamic TAO.
      get; set;
    }

  }
}
