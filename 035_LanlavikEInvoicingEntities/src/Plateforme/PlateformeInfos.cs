using Lanlavik.EInvoicing.Entities.Cecurity.Subscription;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.EInvoicing.Entities.Plateforme
{
    /// <summary>
    /// DTO permettant de récupérer les informations nécéssaires à la connexion de la plateforme
    /// </summary>
    [DataContract]
    public class PlateformeInfos
    {
        /// <summary>
        /// Code associé à l'abonnement suite à l'appel à API_Abonnement
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Indique si la saisie d'un abonnement est avec synchronisation automatique
        /// </summary>
        [DataMember]
        public bool AvecSynchronisationAutomatique { get; set; }

        /// <summary>
        /// Identifiant utilisé lors de la connexion du fournisseur
        /// </summary>
        [DataMember]
        public string IdentifiantConnexion { get; set; }
        /// <summary>
        /// Fournisseur du connecteur de facture
        /// </summary>
        [DataMember]
        public AccountingProvider ConnecteurEFacture { get; set; }
    }
}
