using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance
{
    /// <summary>
    /// Interface permettant la modification des <see cref="CompteConsultationBalanceUI"/>
    /// préalablement rendu visible dans la consultation de balance.
    /// </summary>
    public class VariationUI
    {
        /// <summary>
        /// Identity for the data layer; it stays Guid.Empty until a caller sets it.
        /// </summary>
        [Key]
        public Guid Key { get; set; }

        /// <summary>
        /// Indicateur de la méthode de calcul de l'écart :
        /// TRUE = Prorata exprimé en pourcentage; FALSE = Prorata exprimé en valeur absolue.
        /// </summary>
        public Boolean EstProrataPourcentage { get; set; }

        /// <summary>
        /// <see cref="PPMoins1UI"/>
        /// </summary>
        public PPMoins1UI PPMoins1 { get; set; }

        /// <summary>
        /// <see cref="PMoins1PMoins2UI"/>
        /// </summary>
        public PMoins1PMoins2UI PMoins1PMoins2 { get; set; }
    }
}
