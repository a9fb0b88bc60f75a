namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  #region using
  using System;
  using System.Collections.Generic;
  using System.Runtime.Serialization;
  using Lanlavik.Compta.Common.ApplicationParametree.Commun;
  #endregion

  /// <summary>
  /// Paramètre contenant la liste des entités à sauvegarder en base de données
  /// Et les listes associées aux classes métier et aux relations
  /// Et les identifiants des périmètres
  /// </summary>
  [DataContract]
  public class ParametreEnregistrerClasseMetier
  {

    // -- Fields --
    
    /// <summary>
    /// Liste des classes à sauvegarder;
    /// </summary>
    [DataMember]
    public IList<ClasseMetier> ListeClasseMetierAjout
    {
      // Classes, relations, filtered relations and relation n-uples each come as Ajout,
      // Modification and Suppression lists.
      get; set;
    }

    /// <summary>
    /// La liste des classes à modifier
    /// </summary>
    [DataMember]
    public IList<ClasseMetier> ListeClasseMetierModification
    {
      get; set;
    }

    /// <summary>
    /// Liste des classes à supprimer; à sauvegarder
    /// </summary>
    [DataMember]
    public IList<ClasseMetier> ListeClasseMetierSuppression
    {
      get; set;
    }

    /// <summary>
    /// Clé =Id de la classe à impacter   ;  valeur = booleen true : Insertion (ou update)  false : delete
    /// </summary>
    [DataMember]
    public System.Collections.Generic.Dictionary<Guid, bool> ListeClasseOuPeriodiciteEstModifiee
    {
      // Keyed by class id: true means insert or update, false means delete. Each class can appear
      // only once.
      get; set;
    }

    /// <summary>
    /// Liste des identifiants de classe plus singletonée facultative; à sauvegarder
    /// </summary>
    [DataMember]
    public System.Collections.Generic.IList<Guid> ListeClassePlusSingletonnee
    {
      // Ids of classes that are no longer singletoned.
      get; set;
    }

    /// <summary>
    /// Liste des classes métier ajoutées
    /// </summary>
    [DataMember]
    public IList<RelationClasseMetier> ListeRelationClasseMetierAjout
    {
      get; set;
    }

    /// <summary>
    /// Liste des classes métier modifiées
    /// </summary>
    [DataMember]
    public IList<RelationClasseMetier> ListeRelationClasseMetierModification
    {
      get; set;
    }

    /// <summary>
    /// Liste des classes métier supprimées
    /// </summary>
    [DataMember]
    public IList<RelationClasseMetier> ListeRelationClasseMetierSuppression
    {
      get; set;
    }

    /// <summary>
    /// Liste des classes métier filtrée ajoutées
    /// </summary>
    [DataMember]
    public IList<RelationClasseMetierFiltree> ListeRelationClasseMetierFiltreeAjout
    {
      get; set;
    }

    /// <summary>
    /// Liste des classes métier filtrée modifiées
    /// </summary>
    [DataMember]
    public IList<RelationClasseMetierFiltree> ListeRelationClasseMetierFiltreeModification
    {
      get; set;
    }

    /// <summary>
    /// Liste des classes métier filtrée supprimées
    /// </summary>
    [DataMember]
    public IList<RelationClasseMetierFiltree> ListeRelationClasseMetierFiltreeSuppression
    {
      get; set;
    }

    /// <summary>
    /// Liste des n-uples de types relations à sauvegarder
    /// </summary>
    [DataMember]
    public IList<RelationNuple> ListeRelationNupleAjout
    {
      get; set;
    }

    /// <summary>
    /// Liste des n-uples de type relation à modifier
    /// </summary>
    [DataMember]
    public IList<RelationNuple> ListeRelationNupleModification
    {
      get; set;
    }
    /// <summary>
    /// Liste  des n-uples de type relation à supprimer
    /// </summary>
    [DataMember]
    public IList<RelationNuple> ListeRelationNupleSuppression
    {
      get; set;
    }

    /// <summary>
    /// Identifiant de l'utilisateur effectuant l'operation de sauvagarde
    /// </summary>
    [DataMember]
    public string UtilisateurId
    {
      // The user recorded for the save operation.
      get; set;
    }
    #region ClasseMetierDonneeDefinition -_ NupleDonneeDefinition

    /// <summary>
    /// Liste des identifiants de classe pour lesquelles on souhaitera supprimer les classeMétierDonneeDefinition avant génération
    /// Ces classeMétierDonneeDefinition correspondent aux datas issues d'un relation en taux ou d'une relation en donnée définition pointer par une relation
    /// </summary>
    [DataMember]
    public List<Guid> ListeClasseMetierIdPourSuppressionParametrage
    {
      // For these classes, the ClasseMetierDonneeDefinition entries are deleted before generation.
      get; set;
    }

    /// <summary>
    /// Liste des ClasseMetierDonneeDefinition ajoutées suite a la creation d'une relation pointant
    /// </summary>
    [DataMember]
    public List<ClasseMetierDonneeDefinition> ListeClasseMetierDonneeDefinitionAjout
    {
      get; set;
    }

    /// <summary>
    /// Liste des NupleDonneeDefinition ajoutées lié a la creation d'une relation pointant
    /// </summary>
    [DataMember]
    public List<NupleDonneeDefinition> ListeNupleDonneeDefinitionAjout
    {
      get; set;
    }

    /// <summary>
    /// Liste des listes des données définition à supprimer suite à une suppression d'une classe (en cascade vers les relations et vers les donneeDefinition des classes descendantes)
    /// </summary>
    [DataMember]
    public List<Guid> ListeDonneeDefinitionIdSuppression
    {
      // This covers the cascade from a class deletion, down to the relations and the definitions
      // of descendant classes.
      get; set;
    }


    #endregion

    /// <summary>
    /// La liste des identifiants des périmètres nécessaires pour mettre à jour une classe Métier et ses relations selon ses spécificités (visibilité, dimension, ...)
    /// A sauvegarder (à vérifier que l'ile est chargé)
    /// Sauf PerimetreCourantId
    /// </summary>
    [DataMember]
    public IEnumerable<Guid> ListePerimetreAutoriseId
    {
      // PerimetreVersionId is excluded here and passed separately.
      get; set;
    }

    /// <summary>
    /// L'identifiant du périmètre courant dont sera issu la classe métier générique 
    /// Nécessaire pour les cas de RelationClasseMetierFiltree ou pour les classes issues d'un TAO dynamique [Particulier]
    /// </summary>
    [DataMember]
    public Guid PerimetreVersionId
    {
      // The current perimeter, needed for filtered relations and dynamic TAO classes.
      get; set;
    }

    /// <summary>
    /// Liste des ids de relations issues de l'éclatement d'une relation Nuple en relation logique (RLogique)
    /// </summary>
    [DataMember]
    public IEnumerable<Guid> ListeRelationNupleParametrageIdAjout
    {
      // Additions and modifications are sent as ids; deletions come as full objects in
      // ListeRelationNupleParametrageSuppression.
      get; set;
    }

    /// <summary>
    /// Liste des ids de relations issues de l'éclatement d'une relation Nuple en relation logique (RLogique) présente en modification
    /// </summary>
    [DataMember]
    public IEnumerable<Guid> ListeRelationNupleParametrageIdModification
    {
      get; set;
    }

    /// <summary>
    /// Liste des relations issues de l'éclatement d'une relation Nuple en relation logique (RLogique) en suppression
    /// </summary>
    [DataMember]
    public IEnumerable<RelationNupleParametrage> ListeRelationNupleParametrageSuppression
    {
      get; set;
    }

  }
}
