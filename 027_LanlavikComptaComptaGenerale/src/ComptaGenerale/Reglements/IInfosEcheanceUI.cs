using System;
using Lanlavik.Compta.CoreFonctionnel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Screen-side view of a payment due item; every member is nullable, so null means no value is
    /// set rather than zero or false.
    /// </summary>
    public interface IInfosEcheanceUI
    {
        /// <summary>
        /// Montant de l'échéance au crédit
        /// </summary>
        decimal? MontantCredit { get; set; }

        /// <summary>
        /// Montant de l'échéance au débit
        /// </summary>
        decimal? MontantDebit { get; set; }

        /// <summary>
        /// Indique si l'échéance est bloquée
        /// </summary>
        bool? EstBloquee { get; set; }

        /// <summary>
        /// Compte de règlement de l'échéance
        /// </summary>
        Guid? CompteReglementId { get; set; }

    }

   
}
