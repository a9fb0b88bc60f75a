namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  #region Using
  using System;
  using System.Runtime.Serialization;
  #endregion

  /// <summary>
  /// Informations sur les n-uples possédant un relation "Pointe" d'identification pour vérifier ensuite autant d'identifiants que d'enregistrements en TAO
  /// </summary>
  [DataContract]
  public class ParamControleCouvertureArbre
  {
    /// <summary>
    /// Id de la donnée d'identification de la classe métier enfant
    /// </summary>
    [DataMember]
    public System.Guid DonneeDefinitionId
    {
      // Only the definition id travels. A default Guid (all zero) means no identifying data was
      // supplied.
      get; set;
    }
  }
}
