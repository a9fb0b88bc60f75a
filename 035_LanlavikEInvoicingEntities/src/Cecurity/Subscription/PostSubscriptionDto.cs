using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Lanlavik.EInvoicing.Entities.Cecurity.Subscription
{
    /// <summary>DTO pour la création d'un abonnement</summary>
    public class PostSubscriptionDto
    {
        /// <summary>Identifiant Cecurity du compte client</summary>
        public Guid CustomerId { get; set; }

        /// <summary>Identifiant du client dans le fichier appelant</summary>
        public string AccountingFolderCode { get; set; }

        /// <summary>Idenfiant du client Lanlavik</summary>
        [JsonProperty("lanlavikClientCode")]
        public string ClientId { get; set; }

        /// <summary>Siret</summary>
        public string Siret { get; set; }

        /// <summary>Code pays</summary>
        public string CountryCode { get; set; } = "FR";

        /// <summary>Application appelante</summary>
        [JsonProperty("application")]
        public string ApplicationAppelante { get; set; }

        /// <summary>Fournisseur du connecteur dans le fichier appelant</summary>
        public string AccountingProvider { get; set; }

        /// <summary>Solution Lanlavik</summary>
        public string Solution { get; set; }

        /// <summary>Option souscrite</summary>
        [JsonProperty("options")]
        public List<string> Option { get; set; }

        /// <summary>Indique s'il faut vérifier les doublons</summary>
        [JsonProperty("checkDuplicates")]
        public bool VerifierDoublons { get; set; } 
    }
}
