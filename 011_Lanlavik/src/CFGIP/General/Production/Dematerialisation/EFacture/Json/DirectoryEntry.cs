using System;
using Newtonsoft.Json;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture.Json
{
    /// <summary>
    /// Une entrée dans le répertoire d'un destinataire Facturation électronique
    /// </summary>
    public class DirectoryEntry
    {
        /// <summary>
        /// Identifiant d'une entrée
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// Méthode de distribution souhaitée par le destinataire
        /// </summary>
        [JsonProperty("distributionMethod")]
        public string DistributionMethod { get; set; }

        /// <summary>
        /// Code pays du destinataire
        /// </summary>
        [JsonProperty("countryCode")]
        public string CountryCode { get; set; }

        /// <summary>
        /// Type d'identifiant (Siren, Siret, TVA..)
        /// </summary>
        [JsonProperty("identifierType")]
        public string IdentifierType { get; set; }

        /// <summary>
        /// Code identifiant du destinataire dans le buisness plan (Siren ou SIret ou TVA)
        /// </summary>
        [JsonProperty("identifier")]
        public string Identifier { get; set; }

        /// <summary>
        /// Nom du destinataire
        /// </summary>
        [JsonProperty("customerName")]
        public string CustomerName { get; set; }

        /// <summary>
        /// Code du client afin qu'il puisse être lu depuis une passerelle (par ex IDN400)
        /// </summary>
        [JsonProperty("customerCode")]
        public string CustomerCode { get; set; }

        /// <summary>
        /// Adresse mail administrative du destinataire
        /// </summary>
        [JsonProperty("customerEmail")]
        public string CustomerEmail { get; set; }

        /// <summary>
        /// Adresse mail CC
        /// </summary>
        [JsonProperty("customerEmailCc")]
        public string CustomerEmailCc { get; set; }

        /// <summary>
        /// Adresse mail en copie cachée
        /// </summary>
        [JsonProperty("customerEmailBcc")]
        public string CustomerEmailBcc { get; set; }

        /// <summary>
        /// Langue du client (EN, FR)
        /// </summary>
        [JsonProperty("language")]
        public string Language { get; set; }

        /// <summary>
        /// Ligne 1 de l'adresse du destinataire
        /// </summary>
        [JsonProperty("address1")]
        public string Address1 { get; set; }

        /// <summary>
        /// Ligne 2 de l'adresse du destinataire
        /// </summary>
        [JsonProperty("address2")]
        public string Address2 { get; set; }

        /// <summary>
        /// Ligne 3 de l'adresse du destinataire
        /// </summary>
        [JsonProperty("address3")]
        public string Address3 { get; set; }

        /// <summary>
        /// Ligne 4 de l'adresse du destinataire
        /// </summary>
        [JsonProperty("address4")]
        public string Address4 { get; set; }

        /// <summary>
        /// Ligne 5 de l'adresse du destinataire
        /// </summary>
        [JsonProperty("address5")]
        public string Address5 { get; set; }

        /// <summary>
        /// Ligne 6 de l'adresse du destinataire
        /// </summary>

        [JsonProperty("address6")]
        public string Address6 { get; set; }
    }
}
