/*
 * Describes one establishment of a company. It holds identity and dates, identification codes,
 * flags for principal and registered-office status, and type codes. It also holds contact details,
 * a main address and a correspondence address. Without an Order on any member,
 * DataContractSerializer writes the members in alphabetical order of name, not in the order they
 * are declared here.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class DPEtablissementV3
    {
        /// <summary>
        /// Id is a non-nullable Guid, so an establishment received without it reads as Guid.Empty.
        /// </summary>
        [DataMember]
        public Guid Id
        {
            get;
            set;
        }
        [DataMember]
        public String Denomination
        {
            get;
            set;
        }
        [DataMember]
        public String NomCommercial
        {
            get;
            set;
        }
        [DataMember]
        public DateTime? DateCreation
        {
            get;
            set;
        }
        /// <summary>
        /// A null cessation date is the only way this type expresses an establishment that is still
        /// open.
        /// </summary>
        [DataMember]
        public DateTime? DateCessation
        {
            get;
            set;
        }
        /// <summary>
        /// NIC and NumSiret are held as strings, so any leading zeros survive serialization
        /// unchanged.
        /// </summary>
        [DataMember]
        public String NIC
        {
            get;
            set;
        }
        [DataMember]
        public String NumSiret
        {
            get;
            set;
        }
        [DataMember]
        public String CodeAPE
        {
            get;
            set;
        }
        [DataMember]
        public String LibelleCodeAPE
        {
            get;
            set;
        }
        /// <summary>
        /// The two flags are independent booleans, so an establishment may carry both, either or
        /// neither.
        /// </summary>
        [DataMember]
        public Boolean EstEtablissementPrincipal
        {
            get;
            set;
        }
        [DataMember]
        public Boolean EstEtablissementSiegeSocial
        {
            get;
            set;
        }
        [DataMember]
        public String CodeTypeEtablissement
        {
            get;
            set;
        }
        [DataMember]
        public String LibelleTypeEtablissement
        {
            get;
            set;
        }
        [DataMember]
        public Boolean AdresseIdentiqueSiegeSocial
        {
            get;
            set;
        }
        [DataMember]
        public CoordonneesV3 Coordonnees
        {
            get;
            set;
        }
        [DataMember]
        public AdresseV3 Adresse
        {
            get;
            set;
        }
        /// <summary>
        /// The correspondence address is a second AdresseV3 beside Adresse, and
        /// CodeTypeAdresseCorrespondance below is a separate string that the type does not check
        /// against it.
        /// </summary>
        [DataMember]
        public AdresseV3 AdresseCorrespondance
        {
            get;
            set;
        }
        [DataMember]
        public String CodeTypeAdresseCorrespondance
        {
            get;
            set;
        }
    }
}
