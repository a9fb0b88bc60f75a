using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
   /// <summary>
   /// Représente l'objet utilisé pour la récupération d'un Token.
   /// </summary>
  [DataContract]
  public class LoginRequest
  {
    /// <summary>
    /// L'identifiant HCP.
    /// </summary>
    [DataMember(Name = "login")]
    public string Login
    {get;set;}

    /// <summary>
    /// Mot de passe Factomos.
    /// </summary>
    [DataMember(Name = "password")]
    public string Password
    {get;set;}

    /// <summary>
    /// Méthode de chiffrement du mot de passe. uniquement accepté "SHA256PWS2".
    /// </summary>
    [DataMember(Name = "encryption_method")]
    public string EncryptionMethod
    {get;set;}
  }
}
