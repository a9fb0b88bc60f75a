using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Classe RadicalContratConsultationContrat
    /// </summary>
    [DataContract]
    public class RadicalContratConsultationContrat
    {
        /// <summary>
        /// Radical du numéro du Contrat
        /// </summary>
        [DataMember]
        [Key]
        public string Radical { get; set; }

        /// <summary>
        /// Libellé du contrat
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }
    }
}
