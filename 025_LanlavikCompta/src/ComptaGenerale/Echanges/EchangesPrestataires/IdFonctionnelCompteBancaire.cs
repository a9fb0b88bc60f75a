using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Description de l'id fonctionnel d'un compte bancaire pour les échanges prestataires.
    /// </summary>
    public class IdFonctionnelCompteBancaire
    {
        /// <summary>
        /// Clé d'éclatement
        /// </summary>
        [Key]
        public String IBAN { get; set; }

        /// <summary>
        /// Clé d'éclatement
        /// </summary>
        [Key]
        public String CodeBanque { get; set; }

        /// <summary>
        /// Clé d'éclatement
        /// </summary>
        [Key]
        public String CodeGuichet { get; set; }

        /// <summary>
        /// Clé d'éclatement
        /// </summary>
        [Key]
        public String NumeroCompte { get; set; }
    }
}
