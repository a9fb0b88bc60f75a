using System;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ConsultationLibelleIncorrectComptePC
{
    /// <summary>
    /// UIEntity d'un compte du plan comptable dont le libellé est incorrect
    /// </summary>
    public class LibelleIncorrectComptePCConsultation
    {
        /// <summary>
        /// Identifiant du compte
        /// </summary>
        public Guid CompteId { get; set; }

        /// <summary>
        /// Numéro du compte
        /// </summary>
        public string NumeroCompte { get; set; }

        /// <summary>
        /// Libellé du compte
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Indique si le libellé (éventuellement corrigé) est valide
        /// </summary>
        public bool EstLibelleValide { get; set; }
    }
}
