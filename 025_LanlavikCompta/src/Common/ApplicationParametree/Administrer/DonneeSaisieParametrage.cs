using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Représente les données d'une donnée saisie au niveau paramétrage
  /// </summary>
  [Serializable]
  [DataContract]
  public class DonneeSaisieParametrage : IDateApplication
  {
    #region propriétés

    /// <summary>
    /// Identifiant (technique) de la donnée définition saisie
    /// </summary>
    [DataMember]
    public Guid Id { get; set; }

    /// <summary>
    /// Controle sur la saisie d'une valeur
    /// </summary>
    [DataMember]
    public ControleSaisie ControleSaisie { get; set; }

    /// <summary>
    /// Date de début d'application de la donnée saisie au niveau paramétrage
    /// </summary>
    [DataMember]
    public DateTime? DateDebutApplication { get; set; }

    /// <summary>
    /// Identifiant donnée définition
    /// </summary>
    [DataMember]
    public Guid DonneeDefinitionId { get; set; }

    /// <summary>
    /// Formule de reprise
    /// </summary>
    [DataMember]
    public DonneeFormule DonneeFormuleReprise { get; set; }

    /// <summary>
    /// Formule d'initialisation
    /// </summary>
    [DataMember]
    public DonneeFormule DonneeFormuleInitialisation { get; set; }

    /// <summary>
    /// Flag pour déterminer si l'info est Plan comptable de l'agricole
    /// </summary>
    [DataMember]
    public bool? EstPlanComptableAgricole { get; set; }

    /// <summary>
    /// Identifiant du périmetre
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

    #endregion
  }
}
