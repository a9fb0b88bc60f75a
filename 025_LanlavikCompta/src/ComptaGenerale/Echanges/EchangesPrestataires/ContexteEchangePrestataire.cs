using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Contexte nécessaire à l'import et l'export dvers les prestataires
    /// </summary>
    [DataContract]
    public class ContexteEchangePrestataire
    {
        /// <summary>
        /// Destinataire des écritures
        /// </summary>
        [DataMember]
        public TypeDestinataireEchange Destinataire { get; set; }

        /// <summary>
        /// Mode de réception des écritures
        /// </summary>
        [DataMember]
        public ModeReceptionEchangePrest ModeReception { get; set; }

        /// <summary>
        /// Est-ce le dossier est gérer par un prestataire
        /// </summary>
        [DataMember]
        public Boolean EstPrestataire { get; set; }

        /// <summary>
        /// Vrai si le paramètre 'Controle analytique' est validé pour l'utilisateur prestataire
        /// </summary>
        [DataMember]
        public Boolean EstControlePrealablePeriodeObligatoire { get; set; }

        /// <summary>
        /// Vrai si la confirmation des écritures est gérée
        /// </summary>
        [DataMember]
        public Boolean GestionConfirmation { get; set; }
    }
}
