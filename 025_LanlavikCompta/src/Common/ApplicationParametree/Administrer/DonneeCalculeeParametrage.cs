using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Représente les données d'une donnée calculee au niveau paramétrage
  /// </summary>
  [Serializable]
  [DataContract]
  public class DonneeCalculeeParametrage : IDateApplication
  {
    #region propriétés

    /// <summary>
    /// Identifiant de la donnée calculée
    /// </summary>
    [DataMember]
    public Guid Id { get; set; }

    /// <summary>
    /// Date de début d'application de la donnée saisie au niveau paramétrage
    /// </summary>
    [DataMember]
    public DateTime? DateDebutApplication { get; set; }

    /// <summary>
    /// Identifiant de la donnee définition
    /// </summary>
    [DataMember]
    public Guid DonneeDefinitionId { get; set; }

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
    /// controle sur la saisie de la valeur
    /// </summary>
    [DataMember]
    public ControleSaisie ControleSaisie { get; set; }

    /// <summary>
    /// Donnee Formule
    /// </summary>
    [DataMember]
    public DonneeFormule DonneeFormule { get; set; }

    /// <summary>
    /// Login of the last user to modify this entry, sent alongside DateModification.
    /// </summary>
    [DataMember]
    public string LoginUtilisateur { get; set; }

    /// <summary>
    /// Not nullable, so an entry that was never set is sent as DateTime.MinValue rather than being
    /// left out. DateDebutApplication is nullable, so it can be absent.
    /// </summary>
    [DataMember]
    public DateTime DateModification { get; set; }

    #endregion
  }
}
