using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Administrations.Dossiers
{
    /// <summary>
    /// Devise échangée par le service externe des devises
    /// </summary>
    [DataContract]
    public class DeviseV1
    {
        /// <summary>
        /// Code de la devise
        /// </summary>
        [DataMember]
        public string Id { get; set; }

        /// <summary>
        /// Libellé de la devise
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Symbole de la devise
        /// </summary>
        [DataMember]
        public string Symbole { get; set; }

        /// <summary>
        /// Précision des prix unitaires
        /// </summary>
        [DataMember]
        public int PrecisionPu { get; set; }
    }
}
