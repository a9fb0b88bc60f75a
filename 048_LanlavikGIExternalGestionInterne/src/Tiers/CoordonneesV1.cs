using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Représente des coordonnées téléphoniques liées à un Intervenant
    /// </summary>
    [DataContract]
    public class CoordonneesV1
    {
        /// <summary>
        /// Obtient ou définit l'adresse électronique.
        /// </summary>
        [DataMember]
        public string Email { get; set; }

        /// <summary>
        /// Obtient ou définit le site web.
        /// </summary>
        [DataMember]
        public string SiteWeb { get; set; }

        /// <summary>
        /// Obtient ou définit le numéro de téléphone fixe.
        /// </summary>
        [DataMember]
        public string TelephoneFixe { get; set; }

        /// <summary>
        /// Obtient ou définit le numéro de téléphone portable.
        /// </summary>
        [DataMember]
        public string TelephonePortable { get; set; }

        /// <summary>
        /// Obtient ou définit le numéro de fax.
        /// </summary>
        [DataMember]
        public string TelephoneFax { get; set; }
    }
}
