/*
 * Establishment contract built on the V1 address and contact types. It carries names, creation and
 * cessation dates, NIC and Siret, an APE code and label, a type code and label, a
 * main-establishment flag, and two addresses.
 */
using System;

using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class DPEtablissementV1
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Denomination { get; set; }
        [DataMember]
        public string NomCommercial { get; set; }

        [DataMember]
        public DateTime? DateCreation { get; set; }
        [DataMember]
        public DateTime? DateCessation { get; set; }

        /// <summary>
        /// NIC and NumSiret are sent separately. Nothing here derives one from the other or checks
        /// that they agree.
        /// </summary>
        [DataMember]
        public string NIC { get; set; }
        [DataMember]
        public string NumSiret { get; set; }

        [DataMember]
        public string CodeAPE { get; set; }
        [DataMember]
        public string LibelleCodeAPE { get; set; }

        [DataMember]
        public bool EstEtablissementPrincipal { get; set; }

        [DataMember]
        public string CodeTypeEtablissement { get; set; }
        [DataMember]
        public string LibelleTypeEtablissement { get; set; }

        /// <summary>
        /// This flag sits beside Adresse, but nothing here fills or clears Adresse according to its
        /// value.
        /// </summary>
        [DataMember]
        public bool AdresseIdentiqueSiegeSocial { get; set; }

		[DataMember]
		public CoordonneesV1 Coordonnees { get; set; }

		/// <summary>
		/// The blank line below does not detach the attribute, which still marks Adresse as a data
		/// member.
		/// </summary>
		[DataMember]

        public AdresseV1 Adresse { get; set; }

        [DataMember]
        public AdresseV1 AdresseCorrespondance { get; set; }

        [DataMember]
        public string CodeTypeAdresseCorrespondance { get; set; }
    }
}
