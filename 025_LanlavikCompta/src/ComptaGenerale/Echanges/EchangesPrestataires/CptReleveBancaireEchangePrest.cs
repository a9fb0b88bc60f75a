using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Description d'un releé bancaire pour un échanges prestataires 
    /// </summary>
    [DataContract]
    public class CptReleveBancaireEchangePrest
    {
        /// <summary>
        /// Relevé bancaire à insérer/modifer/supprimer
        /// </summary>
        [DataMember]
        public CptReleveBancaire CptReleveBancaire { get; set; }

        /// <summary>
        /// Indique s'il s'agit d'un ajout ou d'une modification
        /// </summary>
        [DataMember]
        public Boolean EstEnAjout { get; set; }

        /// <summary>
        /// Code comptable du compte bancaire auquel le relevé appartient.
        /// </summary>
        [DataMember]
        public String CodeCompteComptable { get; set; }

        /// <summary>
        /// Id fonctionnel du compte bancaire auquel le relevé appartient.
        /// </summary>
        [DataMember]
        public IdFonctionnelCompteBancaire IdFonctionnelCptBq { get; set; }
    }
}
