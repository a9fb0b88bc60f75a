/*
 * Describes an outside partner linked to a company. It holds an identifier and code, the approval
 * number and date, convention dates and type, names, profession and partner type, SIRET, bank
 * code, address and contact details. Every date is nullable, and every other member except the id
 * is a reference type that may be null.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class DPPartenaireV3
    {
        /// <summary>
        /// IdPartenaire is a non-nullable Guid, so an absent value arrives as Guid.Empty.
        /// </summary>
        [DataMember]
        public Guid IdPartenaire
        {
            get;
            set;
        }
        [DataMember]
        public String CodePartenaire
        {
            get;
            set;
        }
        [DataMember]
        public DateTime? DateAgrement
        {
            get;
            set;
        }
        /// <summary>
        /// A convention with a start date and a null end date is left open-ended, since nothing
        /// here requires an end.
        /// </summary>
        [DataMember]
        public DateTime? DateDebutConvention
        {
            get;
            set;
        }
        [DataMember]
        public DateTime? DateFinConvention
        {
            get;
            set;
        }
        [DataMember]
        public String LibelleTypeConvention
        {
            get;
            set;
        }
        /// <summary>
        /// The partner's name is split across NomIntervPartenaire, NomPartenaire and
        /// PrenomPartenaire, and none of them is derived from another.
        /// </summary>
        [DataMember]
        public String NomIntervPartenaire
        {
            get;
            set;
        }
        [DataMember]
        public String NomPartenaire
        {
            get;
            set;
        }
        [DataMember]
        public String NumeroAgrement
        {
            get;
            set;
        }
        [DataMember]
        public String NumeroSiret
        {
            get;
            set;
        }
        [DataMember]
        public String PrenomPartenaire
        {
            get;
            set;
        }
        [DataMember]
        public String Profession
        {
            get;
            set;
        }
        [DataMember]
        public String TypePartenaire
        {
            get;
            set;
        }
        /// <summary>
        /// Address and contact details use the V3 types, matching the other V3 contracts.
        /// </summary>
        [DataMember]
        public AdresseV3 Adresse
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
        public String CodeBanque
        {
            get;
            set;
        }
    }
}
