namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  #region Using
  using System.Collections.Generic;
  using System.Runtime.Serialization;
  using Lanlavik.Compta.Common.ApplicationParametree.Commun;
  using System;
  #endregion

  /// <summary>
  /// Paramètre contenant la donnée définition à modifier et les listes de données paramétrables associées.
  /// </summary>
  [DataContract]
  public class ParametreModifierDonneeDefinition
  {

    // -- Fields --

    /// <summary>
    /// la donnée définition à modifier
    /// </summary>
    [DataMember]
    public DonneeDefinition DonneeDefinition
    {
      // The definition being changed. The Ajout and Suppression lists are applied alongside it.
      get; set;
    }

    /// <summary>
    /// Liste des données calculée paramétrage à ajouter;
    /// </summary>
    [DataMember]
    public IList<DonneeCalculeeParametrage> ListeDonneeCalculeeParametrageAjout
    {
      get; set;
    }

    /// <summary>
    /// Liste des données calculée paramétrage à supprimer; à sauvegarder
    /// </summary>
    [DataMember]
    public IList<DonneeCalculeeParametrage> ListeDonneeCalculeeParametrageSuppression
    {
      get; set;
    }

    /// <summary>
    /// Liste des données saisie paramétrage à ajouter
    /// </summary>
    [DataMember]
    public IList<DonneeSaisieParametrage> ListeDonneeSaisieParametrageAjout
    {
      get; set;
    }

    /// <summary>
    /// Liste des données saisie paramétrage à supprimer; à sauvegarder
    /// </summary>
    [DataMember]
    public IList<DonneeSaisieParametrage> ListeDonneeSaisieParametrageSuppression
    {
      get; set;
    }

    /// <summary>
    /// Indique si la donnée définition correspond soit à:
    /// -La classe métier "Plan Comptable" (dans le cas où classe métier n'est pas null)
    /// -Un compte visible dans le plan comptable (dans le cas où ClasseMétier est Nul))
    /// </summary>
    [DataMember]
    public bool EstAvecModifPlanComptable
    {
      // Meaning depends on ClasseMetier: when it is non-null, this is the chart-of-accounts class;
      // when it is null, it is an account visible in that chart.
      get; set;
    }

    /// <summary>
    /// La liste des identifiants des périmètres nécessaires pour mettre à jour la donnée définition selon ses spécificités (visibilité, dimension, ...)
    /// Sauf PerimetreCourantId.
    /// </summary>
    [DataMember]
    public IEnumerable<Guid> ListePerimetreId
    {
      // PerimetreId is excluded here and passed on its own.
      get; set;
    }

    /// <summary>
    /// L'identifiant du périmètre courant.
    /// </summary>
    [DataMember]
    public Guid PerimetreId
    {
      get; set;
    }

    /// <summary>
    /// Indique si la surchage a été modifiée ou non.
    /// </summary>
    [DataMember]
    public Boolean SurchargeEstModifiee
    {
      get; set;
    }

  }
}
