using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.MoteurComptable.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
	/// <summary>
	/// The View for the entity TauxEtenduEmpruntComptable
	/// </summary>
	public class TauxEtenduEmpruntComptableView : EntityViewBase<TauxEtenduEmpruntComptable>
	{
		/// <summary>
		/// Property description for entity
		/// </summary>
		public static readonly EntityInstanceProperty<TauxEtenduEmpruntComptable, TauxEtenduEmpruntComptableView> TauxEtenduEmpruntComptableViewInstance = new EntityInstanceProperty<TauxEtenduEmpruntComptable, TauxEtenduEmpruntComptableView>();
		/// <summary>
		/// Property description for View
		/// </summary>
		public static readonly EntityValueProperty<TauxEtenduEmpruntComptable, TauxEtenduEmpruntComptableView, System.Nullable<System.DateTime>> DateProperty = new EntityValueProperty<TauxEtenduEmpruntComptable, TauxEtenduEmpruntComptableView, System.Nullable<System.DateTime>>("Date");
		/// <summary>
		/// Property description for View
		/// </summary>
		public static readonly EntityValueProperty<TauxEtenduEmpruntComptable, TauxEtenduEmpruntComptableView, System.Nullable<System.Decimal>> TauxProperty = new EntityValueProperty<TauxEtenduEmpruntComptable, TauxEtenduEmpruntComptableView, System.Nullable<System.Decimal>>("Taux");
		/// <summary>
		/// Property description for View
		/// </summary>
		public static readonly EntityValueProperty<TauxEtenduEmpruntComptable, TauxEtenduEmpruntComptableView, System.Nullable<System.Decimal>> MontantProperty = new EntityValueProperty<TauxEtenduEmpruntComptable, TauxEtenduEmpruntComptableView, System.Nullable<System.Decimal>>("Montant");
		/// <summary>
		/// Gets or sets Date
		/// </summary>
		public System.Nullable<System.DateTime> Date
		{
			// Reads through the shared DateProperty descriptor, so any binding declared against
			// DateProperty sees the same value as this property.
			get { return GetValue(DateProperty); }
			// Writes through DateProperty rather than a field, so the value and its change
			// notification both go through EntityViewBase.
			set { SetValue(DateProperty, value); }
		}

		/// <summary>
		/// Gets or sets Taux
		/// </summary>
		public System.Nullable<System.Decimal> Taux
		{
			// Taux is nullable, so null means no rate has been entered and must not be read as a
			// zero rate.
			get { return GetValue(TauxProperty); }
			set { SetValue(TauxProperty, value); }
		}

		/// <summary>
		/// Gets or sets Montant
		/// </summary>
		public System.Nullable<System.Decimal> Montant
		{
			// Montant is nullable like Taux, so a blank amount stays null instead of defaulting to
			// 0.
			get { return GetValue(MontantProperty); }
			set { SetValue(MontantProperty, value); }
		}

		/// <summary>
		/// The parameterless constructor is kept so the view can be created generically. The
		/// property descriptors are static and shared by every instance.
		/// </summary>
		public TauxEtenduEmpruntComptableView()
		{
		}

	} // View
} // Namespace
