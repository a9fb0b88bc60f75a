/*
 * Wraps a PalierEmpruntComptable entity in a bindable view that exposes its nullable Date and
 * Montant. No accessor keeps a field of its own. Each one reads and writes through a static
 * descriptor declared in the Properties region, so every accessor must stay paired with its
 * descriptor and that descriptor's value type.
 */
using System;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.MoteurComptable.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
    /// <summary>
    /// PalierEmpruntView's PalierComptable reference names this class as its view type, so that
    /// view hands out instances of it.
    /// </summary>
    public class PalierEmpruntComptableView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.MoteurComptable.Emprunt.PalierEmpruntComptable>
    {
        #region Properties

        /// <summary>
        /// Propriété associé à l'instance de la vue
        /// </summary>
        public static readonly EntityInstanceProperty<Lanlavik.Compta.MoteurComptable.Emprunt.PalierEmpruntComptable, PalierEmpruntComptableView> PalierEmpruntComptableViewInstance = new EntityInstanceProperty<Lanlavik.Compta.MoteurComptable.Emprunt.PalierEmpruntComptable, PalierEmpruntComptableView>();

        /// <summary>
        /// Propriété associé à la donnée Date
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.PalierEmpruntComptable, PalierEmpruntComptableView, System.Nullable<System.DateTime>> DateProperty = new EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.PalierEmpruntComptable, PalierEmpruntComptableView, System.Nullable<System.DateTime>>("Date");

        /// <summary>
        /// Propriété associé à la donnée Montant
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.PalierEmpruntComptable, PalierEmpruntComptableView, System.Nullable<System.Decimal>> MontantProperty = new EntityValueProperty<Lanlavik.Compta.MoteurComptable.Emprunt.PalierEmpruntComptable, PalierEmpruntComptableView, System.Nullable<System.Decimal>>("Montant");
        #endregion Properties

        #region Accessors

        
        /// <summary>
        /// Null stands for no date, so callers must test HasValue before reading Value.
        /// </summary>
        public System.Nullable<System.DateTime> Date
        {
            // The type argument must match DateProperty's declared Nullable<DateTime>.
            get { return GetValue<System.Nullable<System.DateTime>>(DateProperty); }
            set { SetValue(DateProperty, value); }
        }

        /// <summary>
        /// Montant du palier, ou valeur de l'option de mode d'extourne.
        /// </summary>
        
        public System.Nullable<System.Decimal> Montant
        {
            // As with Date, null means no amount, and the getter's type must match
            // MontantProperty's Nullable<decimal>.
            get { return GetValue<System.Nullable<System.Decimal>>(MontantProperty); }
            set { SetValue(MontantProperty, value); }
        }

        #endregion Accessors
    }
}
