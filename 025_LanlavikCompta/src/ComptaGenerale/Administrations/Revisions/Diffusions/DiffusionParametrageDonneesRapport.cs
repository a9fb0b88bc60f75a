using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions
{
    /// <summary>
    /// Contient des données spécifiques au rapport
    /// </summary>
    [DataContract]
    public class DiffusionParametrageDonneesRapport
    {
        /// <summary>
        /// Code du collaborateur
        /// </summary>
        [DataMember]
        public string CodeCollaborateur { get; set; }

        /// <summary>
        /// Titre de la diffusion feuilTrv
        /// </summary>
        [DataMember]
        public string TitreDiffusionFeuilTrv { get; set; }

        /// <summary>
        /// Titre de la diffusion Form
        /// </summary>
        [DataMember]
        public string TitreDiffusionForm { get; set; }

        /// <summary>
        /// Titre de la diffusion ProgTrv
        /// </summary>
        [DataMember]
        public string TitreDiffusionProgTrv { get; set; }

        /// <summary>
        /// Titre du transfert sur un autre domaine
        /// </summary>
        [DataMember]
        public string TitreTransfertDomaine { get; set; }
    }
}
