/*
 * Holds the criteria of a company-choice query for clients in one object. It carries text
 * criteria, an optional responsible identifier, an optional entry date and a list of collaborative
 * module types. A group of boolean switches completes the set. The class has no logic, so whoever
 * reads it decides what each combination of values means.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    public class ClientChoixEntrepriseFiltre
    {
        /// <summary>
        /// This is a non-nullable Guid, so a filter built without setting it carries Guid.Empty
        /// rather than null.
        /// </summary>
        [DataMember]
        public Guid CollaborateurEntree
        {
            get;
            set;
        }
        /// <summary>
        /// Being nullable, DateEntree can tell "no date given" apart from a real date, unlike
        /// CollaborateurEntree above.
        /// </summary>
        [DataMember]
        public DateTime? DateEntree
        {
            get;
            set;
        }
        [DataMember]
        public ChoixEntrepriseVisibleV1 Visibilite
        {
            get;
            set;
        }
        [DataMember]
        public String CodeClient
        {
            get;
            set;
        }
        [DataMember]
        public String NomClient
        {
            get;
            set;
        }
        [DataMember]
        public String CodePostal
        {
            get;
            set;
        }
        [DataMember]
        public String Commune
        {
            get;
            set;
        }
        /// <summary>
        /// Null means no responsible was supplied, which differs from Guid.Empty.
        /// </summary>
        [DataMember]
        public Guid? ResponsableId
        {
            get;
            set;
        }
        /// <summary>
        /// The boolean switches from here down default to false on a new instance, so each one is
        /// off unless a caller sets it.
        /// </summary>
        [DataMember]
        public bool VoirEntreprisesMasquees
        {
            get;
            set;
        }
        [DataMember]
        public Boolean UniquementEntreprisesTransferablePosteServeur
        {
            get;
            set;
        }
        [DataMember]
        public Boolean UniquementEntreprisesTenuesSurTortalia
        {
            get;
            set;
        }
        [DataMember]
        public String Site
        {
            get;
            set;
        }
        [DataMember]
        public String Groupe
        {
            get;
            set;
        }
        [DataMember]
        public String Secteur
        {
            get;
            set;
        }
        [DataMember]
        public Boolean SocietesAExclure
        {
            get;
            set;
        }
        [DataMember]
        public Boolean VoirTousDossiersPresents
        {
            get;
            set;
        }
        [DataMember]
        public Boolean OutrepasserGestionDroits
        {
            get;
            set;
        }

        /// <summary>
        /// The list starts out null, so readers must handle both a null list and an empty one.
        /// </summary>
        [DataMember]
        public List<TypeModuleComptaCollaboratifV1> ListeModuleCollaboratif
        {
            get;
            set;
        }
    }
}
