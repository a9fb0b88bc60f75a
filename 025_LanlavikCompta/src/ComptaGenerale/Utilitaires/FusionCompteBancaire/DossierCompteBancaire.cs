/*
 * Data contract that pairs a dossier's code, label, entreprise and client accounting type with the
 * bank accounts attached to it.
 */
namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.Data;

    #endregion

    [DataContract]
    public class DossierCompteBancaire
    {
        #region Propriétés
        [DataMember]
        public Guid DossierId { get; set; }
        [DataMember]
        public Guid EntrepriseId { get; set; }

        [DataMember]
        public string CodeDossier { get; set; }
        [DataMember]
        public string LibelleDossier { get; set; }
        [DataMember]
        public TypeComptaClient TypeComptaClientId { get; set; }
        /// <summary>
        /// No initializer exists here, and deserialization does not run constructors, so the list
        /// is null unless it is sent or set.
        /// </summary>
        [DataMember]
        public List<CompteBancaire> ListeCompteBancaire { get; set; }
        #endregion
    }
}
