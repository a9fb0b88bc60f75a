/*
 * Search filter for dossiers with bank accounts: by dossier code, by bank coordinates, and by
 * whether duplicate bank accounts are present. The boolean is false by default.
 */
namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire
{
    #region

    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using Lanlavik.Data;

    #endregion

    [DataContract]
    public class FiltreDossierCompteBancaire
    {
        #region Propriétés
        [DataMember]
        public String CodeDossier { get; set; }

        [DataMember]
        public String CoordonneeBancaire { get; set; }

        [DataMember]
        public Boolean PresenceDoublonCompteBancaire { get; set; } 
        #endregion
    }
}
