using System;
using System.Runtime.Serialization;

namespace Lanlavik.GC.External.GestionCom.Compta.Harmonisation
{
    /// <summary>
    /// Paramètres de l'harmonisation des codes de la gestion commerciale.
    /// </summary>
    [DataContract]
    public class HarmoniserParamsV1
    {
        /// <summary>
        /// Entreprise harmonisée.
        /// </summary>
        [DataMember]
        public Guid EntrepriseId { get; set; }

        /// <summary>
        /// Correspondances des comptes.
        /// </summary>
        [DataMember]
        public HarmoniserCompteV1 HarmoniserCompteV1 { get; set; }

        /// <summary>
        /// Correspondances des journaux.
        /// </summary>
        [DataMember]
        public HarmoniserJournauxV1 HarmoniserJournauxV1 { get; set; }

        /// <summary>
        /// Correspondances des codes TVA.
        /// </summary>
        [DataMember]
        public HarmoniserTVAV1 HarmoniserTVAV1 { get; set; }

        /// <summary>
        /// Harmonisation de l'analytique.
        /// </summary>
        [DataMember]
        public HarmoniserAnalytiqueV1 HarmoniserAnalytiqueV1 { get; set; }
    }
}
