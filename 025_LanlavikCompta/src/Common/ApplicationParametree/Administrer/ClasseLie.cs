namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  #region using

  using System.Runtime.Serialization;

  #endregion

  /// <summary>
  /// Classe contenant les informations sur une classe liée à la Classe pointé par la requête
  /// </summary>
  [DataContract]
  public class ClasseLie
  {
    /// <summary>
    /// Libellé de la Classe Parent
    /// </summary>
    [DataMember]
    public string LibelleParent { get; set; }

    /// <summary>
    /// Libellé de la Classe Enfant
    /// </summary>
    [DataMember]
    public string LibelleEnfant { get; set; }

  }
}
