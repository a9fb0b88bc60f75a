using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Caractéristiques de l'arbre des domaines
  /// </summary>
  [DataContract]
  public class ParamArbreCaracteristique
  {
    #region Propriétés

    /// <summary>
    /// Identifiant de l'arbre des domaines
    /// </summary>
    [DataMember]
    public Guid Id { get; set; }

    /// <summary>
    /// Identifiant du périmètre
    /// </summary>
    [DataMember]
    public Guid PerimetreId { get; set; }

    /// <summary>
    /// Condition d'affichage de la branche sous forme de formule ou non-formule
    /// </summary>
    [DataMember]
    public DonneeFormule ConditionAffichageFormule { get; set; }

    /// <summary>
    /// Visa utilisable ou non utilisable
    /// </summary>
    [DataMember]
    public EnumOuiNon? EstVisaUtilisable { get; set; }

    /// <summary>
    /// Gestion utilisable ou non utilisable
    /// </summary>
    [DataMember]
    public EnumOuiNon? EstUtilisableGestion { get; set; }

    /// <summary>
    /// Externe comptable utilisable ou non utilisable
    /// </summary>
    [DataMember]
    public EnumOuiNon? EstUtilisableExtraComptable { get; set; }

    /// <summary>
    /// Situation utilisable ou non utilisable
    /// </summary>
    [DataMember]
    public EnumOuiNon? EstUtilisableSituation { get; set; }

    /// <summary>
    /// Exercice partiel utilisable ou non utilisable
    /// </summary>
    [DataMember]
    public EnumOuiNon? EstUtilisableExercicePartiel { get; set; }

    /// <summary>
    /// N-1 actif utilisable ou non utilisable
    /// </summary>
    [DataMember]
    public EnumOuiNon? EstUtilisableN1Actif { get; set; }

    /// <summary>
    /// Proratisation utilisable ou non utilisable
    /// </summary>
    [DataMember]
    public EnumOuiNon? EstUtilisableProratisation { get; set; }

    /// <summary>
    /// Nom de l'icône de la branche
    /// </summary>
    [DataMember]
    public string Icone { get; set; }

    /// <summary>
    /// Commentaire de la branche
    /// </summary>
    [DataMember]
    public string Commentaire { get; set; }
    #endregion
  }
}
