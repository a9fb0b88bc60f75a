using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>
    /// Même forme que ParamReleveBancaireFrs, mais avec une clé Guid au lieu d'un int, et sans
    /// EstActif ni RepertoirePublicationCynebex. C'est ParamReleveBancaireFrs, et non cette classe,
    /// que ParamRelevesBancairesAutomatiques.ListeFournisseur contient. Modifier l'une ne modifie
    /// pas l'autre.
    /// </summary>
    [DataContract]
    public class ParamFournisseurReleveBancaire
    {
        /// <summary>
        /// Id de la donnée en base
        /// </summary>
        [DataMember, Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Code fournisseur
        /// </summary>
        [DataMember]
        public TypeFournisseurReleveBancaire TypeFournisseur { get; set; }

        /// <summary>
        /// Id des logins fournisseurs
        /// </summary>
        [DataMember]
        public List<ParamReleveBancaireFrsLogin> ListeLogin { get; set; }

        /// <summary>
        /// Chemin en base des relevés à traiter
        /// </summary>
        [DataMember]
        public string RepertoireATraiter { get; set; }

        /// <summary>
        /// Chemin en base des relevés archivées
        /// </summary>
        [DataMember]
        public string RepertoireArchivage { get; set; }

        /// <summary>
        /// Chemin en base des relevés en erreur
        /// </summary>
        [DataMember]
        public string RepertoireEnErreur { get; set; }
    }
}
