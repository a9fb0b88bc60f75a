using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;

namespace Lanlavik.Compta.External.Administrations.Dossiers
{
    /// <summary>
    /// Etat de transfert poste/serveur du dossier d'une entreprise
    /// </summary>
    [DataContract]
    public class DossierTransfertV1
    {
        /// <summary>
        /// Identifiant de l'entreprise : DossierEntreprise.EntrepriseId
        /// </summary>
        [DataMember]
        public Guid EntrepriseId { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Code du dossier
        /// </summary>
        [DataMember]
        public string CodeDossier { get; set; }

        /// <summary>
        /// Etat du dossier pour les transferts poste/serveur
        /// </summary>
        [DataMember]
        public TypeDossierTransfert EtatDossier { get; set; }
    }
}
