using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
   /// <summary>
   /// Objet repésentant un token.
   /// </summary>
  [DataContract]
  public class Token
  {
    /// <summary>
    /// Token.
    /// </summary>
    [DataMember(Name = "token")]
    public string TokenCode
    {get;set;}

    /// <summary>
    /// Le type de token.
    /// </summary>
    [DataMember(Name = "token_type")]
    public string TokenType
    {get;set;}

    /// <summary>
    /// Date d'expiration.
    /// </summary>
    [DataMember(Name = "expires_in")]
    public int Expire
    {get;set;}
  }
}
