namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
  #region using

  using System;
  using System.Runtime.Serialization;

  #endregion

  /// <summary>
  /// Element a embarquer dans un package
  /// </summary>
  [DataContract]
  [Serializable]
  public class ElementAEmbarquer : Object
  {
    /// <summary>
    /// Clé "métier" de l'élément dans la table correspondante
    /// Il peut peut y avoir plusieurs clés dans le cas d'une clé composite
    /// </summary>
    [DataMember]
    public object[] CleDansTable { get; set; }

    /// <summary>
    /// Le nom de la table concernant l'élément à embarquer
    /// Ne doit pas etre nul.
    /// </summary>
    [DataMember]
    public string NomTable { get; set; }
  }
}
