/*
 * Describes an entity in which the company holds a participation. It carries identity, legal form,
 * address and contact details, SIREN and SIRET, entry and exit dates, an enterprise type and one
 * year of holding figures. Address and contact details use the V1 types, which sets it apart from
 * DPParticipationV3.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class DPParticipationV1
    {
        /// <summary>
        /// Id is a non-nullable Guid, so it defaults to Guid.Empty when absent.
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
        /// <summary>
        /// TypeDenominationId is a non-nullable short, so a missing value reads as 0, unlike the
        /// nullable ids elsewhere in these contracts.
        /// </summary>
        [DataMember]
        public short TypeDenominationId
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
        public String Titre
        {
            get;
            set;
        }
        [DataMember]
        public String TitreLibelle
        {
            get;
            set;
        }
        /// <summary>
        /// The legal form comes as an internal code, an INSEE code and a label, and nothing here
        /// checks that they agree.
        /// </summary>
        [DataMember]
        public String CodeFormeJuridique
        {
            get;
            set;
        }
        [DataMember]
        public String CodeInseeFormeJuridique
        {
            get;
            set;
        }
        [DataMember]
        public String LibelleFormeJuridique
        {
            get;
            set;
        }
        [DataMember]
        public AdresseV1 Adresse
        {
            get;
            set;
        }
        [DataMember]
        public CoordonneesV1 Coordonnees
        {
            get;
            set;
        }
        [DataMember]
        public String Siren
        {
            get;
            set;
        }
        [DataMember]
        public DateTime? DateEntree
        {
            get;
            set;
        }
        /// <summary>
        /// A null DateSortie is the only sign that the participation is still held.
        /// </summary>
        [DataMember]
        public DateTime? DateSortie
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
        /// <summary>
        /// V1 carries exactly one exercise object, and it is null when no figures were sent.
        /// </summary>
        [DataMember]
        public DPParticipationExoV1 ParticipationExo
        {
            get;
            set;
        }
        [DataMember]
        public string TypeEntrepriseCode
        {
            get;
            set;
        }
        [DataMember]
        public string TypeEntrepriseLibelle
        {
            get;
            set;
        }
    }
}
