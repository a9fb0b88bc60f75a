/*
 * Holds outgoing-mail notification settings: sender, server, port, credentials, delay and security
 * mode. They are serialized under the property names.
 */
using System.Runtime.Serialization;
using Lanlavik.Data.Messaging;

namespace Lanlavik.GI.External.EIC
{
  [DataContract]
  public class BellatroParametrageNotificationsV1
  {
    #region Attributes

    [DataMember]
    public string Nom { get; set; }

    [DataMember]
    public string EMail { get; set; }

    [DataMember]
    public string ServeurMail { get; set; }

    /// <summary>
    /// Port and Delai are nullable, so null ("not set") stays distinct from 0.
    /// </summary>
    [DataMember]
    public int? Port { get; set; }

    [DataMember]
    public string NomUtilisateur { get; set; }

    [DataMember]
    public string MotDePasse { get; set; }

    [DataMember]
    public int? Delai { get; set; }

    /// <summary>
    /// Securite is not nullable, so an omitted value deserializes to the enum's default.
    /// </summary>
    [DataMember]
    public SecurityType Securite { get; set; }

    #endregion
  }
}
