/*
 * Serialized filter for choosing client companies, carrying criteria on collaborator and entry
 * date, visibility, client identity and location, responsible, site, group and sector, plus
 * switches for hidden, transferable or Tortalia-held companies. Unlike V1 it drops the
 * bank-statement flag and adds a list of collaborative module types.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    public class ClientChoixEntrepriseFiltreV2
    {
        [DataMember]
        public Guid CollaborateurEntree { get; set; }

        [DataMember]
        public DateTime? DateEntree { get; set; }

        [DataMember]
        public ChoixEntrepriseVisibleV1 Visibilite { get; set; }

        [DataMember]
        public string CodeClient { get; set; }

        [DataMember]
        public string NomClient { get; set; }

        [DataMember]
        public string CodePostal { get; set; }

        [DataMember]
        public string Commune { get; set; }

        /// <summary>
        /// Nullable, so the responsible collaborator can be left unset, whereas CollaborateurEntree
        /// is a plain Guid with no null state.
        /// </summary>
        [DataMember]
        public Guid? ResponsableId { get; set; }

        [DataMember]
        public bool VoirEntreprisesMasquees { get; set; }

        [DataMember]
        public bool UniquementEntreprisesTransferablePosteServeur { get; set; }

        [DataMember]
        public bool UniquementEntreprisesTenuesSurTortalia { get; set; }

        [DataMember]
        public string Site { get; set; }

        [DataMember]
        public string Groupe { get; set; }

        [DataMember]
        public string Secteur { get; set; }

        [DataMember]
        public bool SocietesAExclure { get; set; }

        [DataMember]
        public bool VoirTousDossiersPresents { get; set; }

        [DataMember]
        public bool OutrepasserGestionDroits { get; set; }
        /// <summary>
        /// Collaborative module types added in V2; the list stays null unless the caller assigns
        /// one, since nothing here initializes it.
        /// </summary>
        [DataMember]
        public List<TypeModuleComptaCollaboratifV1> ListeModuleCollaboratif { get; set; }


    }
}
