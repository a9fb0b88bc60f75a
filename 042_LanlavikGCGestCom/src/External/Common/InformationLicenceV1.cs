using System.Runtime.Serialization;

namespace Lanlavik.GC.External.Common
{
    /// <summary>
    /// Informations de la licence de la gestion commerciale.
    /// </summary>
    [DataContract]
    public class InformationLicenceV1
    {
        /// <summary>
        /// Activité de la licence.
        /// </summary>
        [DataMember]
        public string Activite { get; set; }

        /// <summary>
        /// Indique si la licence est celle de la gestion commerciale auxiliaire.
        /// </summary>
        [DataMember]
        public bool EstLicenceGCAuxiliaire { get; set; }

        /// <summary>
        /// Nombre d'entreprises facturables que la licence autorise.
        /// </summary>
        [DataMember]
        public int VolumetrieEntreprise { get; set; }
    }
}
