using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
  /// <summary>
  /// Objet représentant un dossier.
  /// </summary>
  [DataContract]
  public class FactomosCompany
  {
    // Besoin de l'URL pour les résultats retournés
    [DataMember(Name = "href")]
    public string Href
    { get; set; }

    /// <summary>
    /// The contract uses snake_case keys, so changing a Name value stops the matching field from
    /// being filled in.
    /// </summary>
    [DataMember(Name = "account_pid")]
    public string AccountPid
    {get; set;}

    [DataMember(Name = "company_email")]
    public string CompanyEmail
    {get; set;}

    [DataMember(Name = "company_name")]
    public string CompanyName
    {get; set;}
  }
}
