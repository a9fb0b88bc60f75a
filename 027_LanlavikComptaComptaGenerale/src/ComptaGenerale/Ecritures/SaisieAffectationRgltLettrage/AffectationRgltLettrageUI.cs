using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage
{
    /// <summary>
    /// Affectation d'un règlement au lettrage des mouvements non lettrés d'un compte, avec son écart éventuel.
    /// </summary>
    public class AffectationRgltLettrageUI
    {
        /// <summary>
        /// Identifiant
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Exercice
        /// </summary>
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Compte
        /// </summary>
        public Guid CompteId { get; set; }

        /// <summary>
        /// Montant du règlement au débit
        /// </summary>
        public decimal? MontantDebit { get; set; }

        /// <summary>
        /// Montant du règlement au crédit
        /// </summary>
        public decimal? MontantCredit { get; set; }

        /// <summary>
        /// Code du lettrage
        /// </summary>
        public string CodeLettrage { get; set; }

        /// <summary>
        /// Un mouvement d'écart est généré
        /// </summary>
        public bool GenererEcart { get; set; }

        /// <summary>
        /// Libellé du mouvement d'écart
        /// </summary>
        public string LibelleMvtEcart { get; set; }

        /// <summary>
        /// Mouvements non lettrés du compte
        /// </summary>
        public List<MouvementNonLettreUI> ListeMvtNonLettre { get; set; }
    }
}
