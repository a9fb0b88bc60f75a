/*
 * Carries one deletion rule as a serialized data contract: its own key, the rule it belongs to,
 * two formulas and a confirmation message, with no logic, defaults or checks on any property.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  #region using
  using System;
  using System.Runtime.Serialization;
  using Lanlavik.Data;
  using Lanlavik.Compta.Common.ApplicationParametree.Commun;
  #endregion

  /// <summary>
  /// ParamRegleSuppression
  /// </summary>
  [DataContract]
  public class ParamRegleSuppression
  {
    /// <summary>
    /// L'identifiant de la règle de suppression
    /// </summary>
    [DataMember]
    [Key]
    public System.Guid Id
    {
      get; set;
    }

    /// <summary>
    /// L'identifiant de RgleMetier
    /// </summary>
    [DataMember]
    public System.Guid RegleId
    {
      get; set;
    }

    /// <summary>
    /// Stays null unless the caller sets it, since nothing here initializes it.
    /// </summary>
    [DataMember]
    public DonneeFormule DonneeFormuleCondition
    {
      get; set;
    }

    [DataMember]
    public DonneeFormule DonneeFormuleObtention
    {
      get; set;
    }

    /// <summary>
    /// Sent as given, and null when left unset.
    /// </summary>
    [DataMember]
    public String MessageConfirmation
    {
      get; set;
    }
  }
}
