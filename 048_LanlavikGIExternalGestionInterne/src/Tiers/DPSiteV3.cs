/*
 * Describes a site: a Guid id, a code and label, a V3 address and V3 contact details.
 * DPGIEntrepriseV3 nests it as its Site.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class DPSiteV3
    {
        /// <summary>
        /// Id is non-nullable and reads as Guid.Empty when absent.
        /// </summary>
        [DataMember]
        public Guid Id
        {
            get;
            set;
        }
        [DataMember]
        public String CodeSite
        {
            get;
            set;
        }
        [DataMember]
        public String LibelleSite
        {
            get;
            set;
        }
        [DataMember]
        public AdresseV3 AdresseSite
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
    }
}
