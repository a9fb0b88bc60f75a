using System.Runtime.Serialization;
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
  /// <summary>
  /// Représente l'objet retourné en cas d'erreur lors d'un appel REST.
  /// </summary>
  [DataContract]
  public class RestError
  {
    /// <summary>
    /// Code erreur.
    /// </summary>
    [DataMember(Name = "error_code")]
    public int ErrorCode
    {get;set;}

    /// <summary>
    /// Message d'erreur.
    /// </summary>
    [DataMember(Name = "error_message")]
    public string ErrorMessage
    {get;set;}
  }
}
