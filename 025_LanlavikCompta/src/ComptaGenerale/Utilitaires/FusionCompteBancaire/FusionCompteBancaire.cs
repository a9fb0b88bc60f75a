/*
 * Data contract that names a destination bank account and the accounts to merge into it. Unlike
 * FusionDossierCompteBancaire, which passes only ids, it passes full CompteBancaire objects.
 */
namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire
{
    #region

    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.Data;

    #endregion

    [DataContract]
    public class FusionCompteBancaire
    {
        #region Propriétés
        [DataMember]
        public CompteBancaire CompteBancaireDestination { get; set; }
        [DataMember]
        public List<CompteBancaire> ComptesBancairesAFusionner { get; set; }   
        #endregion
    }
}
