using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Reglements
{
    /// <summary>
    /// Compte associé à un mode de règlement dans un dossier
    /// </summary>
    [DataContract]
    public class DossierModeReglementV1
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant du mode de règlement
        /// </summary>
        [DataMember]
        public Guid ModeReglementId { get; set; }

        /// <summary>
        /// Identifiant du compte
        /// </summary>
        [DataMember]
        public Guid CompteId { get; set; }
    }
}
