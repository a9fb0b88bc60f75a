using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture.Json
{
    /// <summary>
    /// Une class représentant les informations d'un job
    /// </summary>
    public class JobInformation
    {
        /// <summary>
        /// La référence du job. Sous la forme YYYYMMDD_HHmmSS_UUID
        /// </summary>
        [JsonProperty("jobReference")]
        public string JobReference { get; set; }

        /// <summary>
        /// Le type de job
        /// </summary>
        [JsonProperty("jobId")]
        public string JobId { get; set; }

        /// <summary>
        /// L'id du Business plan
        /// </summary>
        [JsonProperty("subscriptionId")]
        public string SubscriptionId { get; set; }

        /// <summary>
        /// Le type de Business plan
        /// </summary>
        [JsonProperty("transferId")]
        public string TransferId { get; set; }

        /// <summary>
        /// Reference de la tâche
        /// </summary>
        [JsonProperty("taskReference")]
        public string TaskReference { get; set; }

        /// <summary>
        /// La référence du job. La date est au format ISO8601
        /// </summary>
        [JsonProperty("timeStamp")]
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// Le nombre de fichiers pris en charge
        /// </summary>
        [JsonProperty("nbrOfFiles")]
        public int NbOfFiles { get; set; }

        /// <summary>
        /// Le nombre de factures facturepro déclarées
        /// </summary>
        [JsonProperty("nbrOfDocuments")]
        public int NbOfDocuments { get; set; }

        /// <summary>
        /// Le nombre d'annexes déclarées
        /// </summary>
        [JsonProperty("nbrOfAnnexes")]
        public int NbOfAnnexes { get; set; }

        /// <summary>
        /// L'utilisateur qui a déposé le job
        /// </summary>
        [JsonProperty("depositedBy")]
        public string DepositedBy { get; set; }

        /// <summary>
        /// L'utilisateur qui a validé le job
        /// </summary>
        [JsonProperty("validatedBy")]
        public string ValidatedBy { get; set; }

        /// <summary>
        /// Le message d'erreur en cas d'un problème rencontré pendant le traitement
        /// </summary>
        [JsonProperty("errorMessage")]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// La solution proposée en cas d'un problème rencontré pendant le traitement
        /// </summary>
        [JsonProperty("errorSolution")]
        public string ErrorSolution { get; set; }

        /// <summary>
        /// L'état d'erreur d'un job
        /// </summary>
        [JsonProperty("hasError")]
        public bool HasError { get; set; }

        /// <summary>
        /// Le état rejeté d'un job
        /// </summary>
        [JsonProperty("hasRejected")]
        public bool HasRejected { get; set; }

        /// <summary>
        /// Le état annulé d'un job
        /// </summary>
        [JsonProperty("hasCancelled")]
        public bool HasCancelled { get; set; }

        /// <summary>
        /// L'identifiant d'un job parent
        /// Permet de retrouver le dossier de travail d'un job fils
        /// </summary>
        [JsonProperty("uploadId")]
        public string UploadId { get; set; }

        /// <summary>
        /// Contient des informations spécifiques au traitement d'un traitement optionnel
        /// </summary>
        [JsonProperty("additionalData")]
        public string AdditionalData { get; set; }

        /// <summary>
        /// Contient des informations spécifiques au traitement de la facturepro optionnel
        /// </summary>
        [JsonProperty("validatedDocs")]
        public string ValidatedDocs { get; set; }

        /// <summary>
        /// Permet de connaître la date d'intégration d'un job
        /// </summary>
        [JsonProperty("depositedAt")]
        public DateTime? DepositedAt { get; set; }

        /// <summary>
        /// Permet de connaître la date de distribution d'un job
        /// </summary>
        [JsonProperty("distributedAt")]
        public DateTime? DistributedAt { get; set; }

        /// <summary>
        /// Permet de connaître la date de pre distribution d'un job
        /// </summary>
        [JsonProperty("preDistributedAt")]
        public DateTime? PreDistributedAt { get; set; }

        /// <summary>
        /// Permet de connaître la date de validation d'un job
        /// </summary>
        [JsonProperty("validatedAt")]
        public DateTime? ValidatedAt { get; set; }

        /// <summary>
        /// Permet de connaître la date de vérification d'un job
        /// </summary>
        [JsonProperty("verifiedAt")]
        public DateTime? VerifiedAt { get; set; }
        
        /// <summary>
        /// Contient les informations des fichiers associés à un job
        /// </summary>
        [JsonProperty("uploadedFiles")]
        public List<JobFileDescription> UploadedFiles { get; set; }
    }
}
