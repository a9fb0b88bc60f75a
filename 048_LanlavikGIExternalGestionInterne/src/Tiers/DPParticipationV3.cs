/*
 * Describes a participation in another entity with the same identity, legal-form and date fields
 * as DPParticipationV1. It uses the V3 address and contact types, and it holds a list of yearly
 * DPParticipationExoV3 entries in place of a single exercise.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class DPParticipationV3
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
        public String Denomination
        {
            get;
            set;
        }
        /// <summary>
        /// As in V1, TypeDenominationId is a plain short, so a missing value reads as 0.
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
        public String Siren
        {
            get;
            set;
        }
        /// <summary>
        /// The entry and exit dates are nullable, and a null exit date leaves the participation
        /// open.
        /// </summary>
        [DataMember]
        public DateTime? DateEntree
        {
            get;
            set;
        }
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
        /// The list may be null or empty. Each entry names its year through PeriodeId, so look
        /// entries up by that id rather than by their index.
        /// </summary>
        [DataMember]
        public List<DPParticipationExoV3> ListeParticipationExo
        {
            get;
            set;
        }
        /// <summary>
        /// The enterprise type is a code and label pair that the type does not cross-check.
        /// </summary>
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
