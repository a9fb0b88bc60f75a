using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Administrations
{
    /// <summary>
    /// Enregistrement des paramètres de l'application (CPARAC) échangé par le service externe
    /// </summary>
    [DataContract]
    public class CParacV1
    {
        /// <summary>
        /// Code du paramètre
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Collaborateur
        /// </summary>
        [DataMember]
        public string Colla { get; set; }

        /// <summary>
        /// Site
        /// </summary>
        [DataMember]
        public string Site { get; set; }

        /// <summary>
        /// Libellé
        /// </summary>
        [DataMember]
        public string Lib { get; set; }

        /// <summary>
        /// Première valeur alphanumérique
        /// </summary>
        [DataMember]
        public string Va1 { get; set; }

        /// <summary>
        /// Seconde valeur alphanumérique
        /// </summary>
        [DataMember]
        public string Va2 { get; set; }

        /// <summary>
        /// Première valeur numérique
        /// </summary>
        [DataMember]
        public int? Vn1 { get; set; }

        /// <summary>
        /// Seconde valeur numérique
        /// </summary>
        [DataMember]
        public int? Vn2 { get; set; }

        /// <summary>
        /// Mémo
        /// </summary>
        [DataMember]
        public string Memo { get; set; }
    }
}
