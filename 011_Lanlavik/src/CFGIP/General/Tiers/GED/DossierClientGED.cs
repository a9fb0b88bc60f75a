using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers.GED
{
    /// <summary>
    /// Dossier client de la GED
    /// </summary>
    [DataContract]
    public class DossierClientGED
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Code du dossier
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Libellé du dossier
        /// </summary>
        [DataMember]
        public string LibelleDossier { get; set; }

        /// <summary>
        /// Propriétés du dossier transmises à la GED
        /// </summary>
        [DataMember]
        public Dictionary<string, object> RemotingProprietes { get; set; }

        /// <summary>
        /// Utilisateurs ayant des droits sur le dossier
        /// </summary>
        [DataMember]
        public List<UtilisateurDossierClientGED> ListeUtilisateursAyantDroit { get; set; }
    }
}
