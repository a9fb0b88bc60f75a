/*
 * Holds a company's internal grouping: group and sector code/label pairs, membership and
 * attestation dates, and a nested DPSiteV3 site. Code and label travel side by side, and nothing
 * here checks that they match.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class DPGIEntrepriseV3
    {
        [DataMember]
        public String CodeGroupe
        {
            get;
            set;
        }
        [DataMember]
        public String LibelleGroupe
        {
            get;
            set;
        }
        [DataMember]
        public String CodeSecteur
        {
            get;
            set;
        }
        [DataMember]
        public String LibelleSecteur
        {
            get;
            set;
        }
        [DataMember]
        public DateTime? DateAdhesion
        {
            get;
            set;
        }
        [DataMember]
        public DateTime? DateAttestation
        {
            get;
            set;
        }
        /// <summary>
        /// This nests the full site, with its id, code, label, address and contact details, rather
        /// than only a site code.
        /// </summary>
        [DataMember]
        public DPSiteV3 Site
        {
            get;
            set;
        }
    }
}
