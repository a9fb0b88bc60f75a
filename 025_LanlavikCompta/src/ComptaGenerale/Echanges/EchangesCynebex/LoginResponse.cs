using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
   /// <summary>
   /// Repésente l'objet retourné à la suite d'un login.
   /// </summary>
  [DataContract]
  public class LoginResponse
  {
    /// <summary>
    /// The token is a nested object that follows the Token contract.
    /// </summary>
    [DataMember(Name="firm_pid")]
    public string FirmPid
    {get;set;}

    [DataMember(Name ="token")]
    public Token Token
    {get;set;}
  }
}
