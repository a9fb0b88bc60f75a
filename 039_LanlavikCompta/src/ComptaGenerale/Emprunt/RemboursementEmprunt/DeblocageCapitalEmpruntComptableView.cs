/*
 * Wraps a DeblocageCapitalEmpruntComptable entity with two properties, Date and Montant. Each
 * forwards to the base GetValue and SetValue through its own static descriptor. Both are nullable,
 * so either can be absent independently of the other. DeblocageCapitalEmpruntView hands out an
 * instance of this view through its read-only DeblocageCapitalComptable reference.
 */
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
    /// <summary>
    /// Vue associée à l'entité <see cref="DeblocageCapitalEmpruntComptable"/>.
    /// </summary>
    public class DeblocageCapitalEmpruntComptableView : EntityViewBase<DeblocageCapitalEmpruntComptable>
    {
        #region Variables statiques...
        /// <summary>Définition de la propriété <see cref="DeblocageCapitalEmpruntComptableView"/></summary>
        public static readonly EntityInstanceProperty<DeblocageCapitalEmpruntComptable, DeblocageCapitalEmpruntComptableView> DeblocageCapitalEmpruntComptableViewInstance = new EntityInstanceProperty<DeblocageCapitalEmpruntComptable, DeblocageCapitalEmpruntComptableView>( );
        #endregion

        #region Descriptions des propriétés...
        /// <summary>Description de la propriété <see cref="Date"/></summary>
        public static readonly EntityValueProperty<DeblocageCapitalEmpruntComptable, DeblocageCapitalEmpruntComptableView, DateTime?> DateProperty = new EntityValueProperty<DeblocageCapitalEmpruntComptable, DeblocageCapitalEmpruntComptableView, DateTime?>( "Date" );
        /// <summary>Description de la propriété <see cref="Montant"/></summary>
        public static readonly EntityValueProperty<DeblocageCapitalEmpruntComptable, DeblocageCapitalEmpruntComptableView, decimal?> MontantProperty = new EntityValueProperty<DeblocageCapitalEmpruntComptable, DeblocageCapitalEmpruntComptableView, decimal?>( "Montant" );
        #endregion

        #region Propriétés...
        /// <summary>
        /// Obtient ou définit <see cref="DateAccessor"/>.
        /// </summary>
        public DateTime? Date
        {
            // Date is DateTime?, unlike the DateTime fields of
            // CriteresSimplesCalculEcheancierComptableView, so an entry may have no date. Read
            // .Value only after checking HasValue.
            get { return GetValue( DateProperty ); }
            set { SetValue( DateProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit <see cref="DecimalAccessor"/>.
        /// </summary>
        public decimal? Montant
        {
            // Montant is decimal?, so null (no amount) differs from 0m. No sign or range check is
            // done before SetValue.
            get { return GetValue( MontantProperty ); }
            set { SetValue( MontantProperty, value ); }
        }
        #endregion
    }
}
