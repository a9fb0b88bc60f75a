using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Lien d'un dossier avec un mode de règlement, et le compte qui lui est associé.
    /// </summary>
    [DataContract]
    public class DossierModeReglement
    {
        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public Guid ModeReglementId { get; set; }

        [DataMember]
        public Guid CompteId { get; set; }
    }
}
