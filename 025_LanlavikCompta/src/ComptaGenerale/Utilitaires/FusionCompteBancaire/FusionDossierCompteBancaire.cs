/*
 * Merge request scoped to one dossier. It identifies the destination bank account and the accounts
 * to merge by Guid only. Nothing here stops the destination id from also appearing in the list, or
 * the list from being empty or null.
 */
namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using Lanlavik.Data;

    #endregion

    [DataContract]
    public class FusionDossierCompteBancaire
    {
        #region Propriétés
        [DataMember]
        public Guid DossierId { get; set; }
        [DataMember]
        public Guid EntrepriseId { get; set; }
        
        [DataMember]
        public String CodeDossier { get; set; }

        [DataMember]
        public Guid CompteBancaireIdDestination { get; set; }

        [DataMember]
        public List<Guid> ComptesBancairesIdsAFusionner { get; set; }   
        #endregion
    }
}
