using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Informations d'un domaine (jeu de données) de la comptabilité.
    /// </summary>
    [DataContract]
    public class InfosDomaineV1
    {
        /// <summary>
        /// Identifiant du domaine.
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Libellé du jeu de données.
        /// </summary>
        [DataMember]
        public string DataSetLabel { get; set; }

        /// <summary>
        /// Identifiant du client fournisseur du domaine.
        /// </summary>
        [DataMember]
        public string ClientId { get; set; }
    }
}
