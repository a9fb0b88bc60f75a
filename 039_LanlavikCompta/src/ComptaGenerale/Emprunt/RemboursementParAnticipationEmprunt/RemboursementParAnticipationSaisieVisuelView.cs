using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementParAnticipationEmprunt
{
    /// <summary>
    /// This bindable view is for an early repayment entry. The names "DateEcheance" and "Solde"
    /// must match the properties of RemboursementParAnticipationSaisieVisuel, or the mapping will
    /// not find them.
    /// </summary>
    public class RemboursementParAnticipationSaisieVisuelView : EntityViewBase<RemboursementParAnticipationSaisieVisuel>
    {
        /// <summary>
        /// Instance of IEntityInstanceProperty
        /// </summary>
        public static readonly EntityInstanceProperty<RemboursementParAnticipationSaisieVisuel, RemboursementParAnticipationSaisieVisuelView> RemboursementParAnticipationSaisieVisuelViewInstance = new EntityInstanceProperty<RemboursementParAnticipationSaisieVisuel, RemboursementParAnticipationSaisieVisuelView>();

        /// <summary>
        /// Propriété de mapping sur "DateEcheance"
        /// </summary>
        public static readonly EntityValueProperty<RemboursementParAnticipationSaisieVisuel, RemboursementParAnticipationSaisieVisuelView, DateTime> DateEcheanceProperty = new EntityValueProperty<RemboursementParAnticipationSaisieVisuel, RemboursementParAnticipationSaisieVisuelView, DateTime>("DateEcheance");

        /// <summary>
        /// Propriété de mapping sur "Solde"
        /// </summary>
        public static readonly EntityValueProperty<RemboursementParAnticipationSaisieVisuel, RemboursementParAnticipationSaisieVisuelView, decimal> SoldeProperty = new EntityValueProperty<RemboursementParAnticipationSaisieVisuel, RemboursementParAnticipationSaisieVisuelView, decimal>("Solde");

        /// <summary>
        /// Obtient ou assigne la valeur de la propriété "DateEcheance" d'un "RemboursementParAnticipationSaisieVisuelView".
        /// </summary>
        public DateTime DateEcheance
        {
            // DateEcheance is not nullable, so every early repayment line carries a due date.
            get { return GetValue(DateEcheanceProperty); }
            set { SetValue(DateEcheanceProperty, value); }
        }
        /// <summary>
        /// Obtient ou assigne la valeur de la propriété "Solde" d'un "RemboursementParAnticipationSaisieVisuelView".
        /// </summary>
        public decimal Solde
        {
            // Solde is a decimal, which keeps exact currency amounts without binary rounding.
            get { return GetValue(SoldeProperty); }
            set { SetValue(SoldeProperty, value); }
        }
    }
}
