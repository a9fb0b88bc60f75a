namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Information d'un Établissement client
    /// </summary>
    [DataContract]
    public class EtablissementClientV1
    {
        /// <summary>
        /// Identifiant de l'établissement
        /// </summary>
        [DataMember]
        public Guid Id
        {
            // Non-nullable, so an absent Id deserializes to Guid.Empty.
            get;
            set;

        }

        /// <summary>
        /// Dénomination de l'établissement
        /// </summary>
        [DataMember]
        public String Denomination
        {
            get;
            set;
        }

        /// <summary>
        ///  Nom commercial de l'établissement
        /// </summary>
        [DataMember]
        public String NomCommercial
        {
            get;
            set;
        }

        /// <summary>
        /// Date de création de l'établissement
        /// </summary>
        [DataMember]
        public DateTime?  DateCreation
        {
            // Both dates are nullable. A null DateCessation can mean the establishment is still
            // active or that the date is unknown, and the contract does not tell the two apart.
            get;
            set;
        }

        /// <summary>
        /// Date de cessation d'activité de l'établissement
        /// </summary>
        [DataMember]
        public DateTime? DateCessation
        {
            get;
            set;
        }

        /// <summary>
        /// Numéro d'immatriculation de l'établissement
        /// </summary>
        [DataMember]
        public String NIC
        {
            get;
            set;
        }

        /// <summary>
        /// Code APE de l'établissement
        /// </summary>
        [DataMember]
        public String CodeAPE
        {
            get;
            set;
        }

        /// <summary>
        /// Libellé de l'activité
        /// </summary>
        [DataMember]
        public String LibelleActivite
        {
            get;
            set;
        }

        /// <summary>
        /// Indique si l'établissement est le principal de l'entreprise
        /// </summary>
        [DataMember]
        public bool EstPrincipal
        {
            // EstPrincipal and EstSiegeSocial are independent flags, so one establishment can
            // carry both or neither.
            get;
            set;
        }

        /// <summary>
        /// Indique si l'établissement est le siege social de l'entreprise
        /// </summary>
        [DataMember]
        public bool EstSiegeSocial
        {
            get;
            set;
        }

        /// <summary>
        /// Coordonnées de l'établissement
        /// </summary>
        [DataMember]
        public CoordonneeClientV1 Coordonnees
        {
            // The same CoordonneeClientV1 type describes a whole client in ClientV2, so a change
            // to it affects both contracts.
            get;
            set;
        }
    }
}
