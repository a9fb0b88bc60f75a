/*
 * Serializable description of a client in collaborative mode: its client code and label, its
 * third-party company Guid carrying the Key attribute, and the list of accounting modules it may
 * use.
 */
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    [DataContract]
    public class DossierClientCollaboratif
    {
        [DataMember]
        public string CodeClient { get; set; }

        [DataMember]
        public string LibelleClient { get; set; }

        [DataMember]
        [Data.Key]
        public Guid EntrepriseTiersId { get; set; }

        [DataMember]
        public List<ModuleComptaCollaboratif> ListeModulesComptaCollaboratif { get; set; }
    }
}
