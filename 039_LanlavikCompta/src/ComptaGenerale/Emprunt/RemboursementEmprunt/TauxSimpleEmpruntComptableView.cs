using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.MoteurComptable.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
	/// <summary>
	/// The View for the entity TauxSimpleEmpruntComptable
	/// </summary>
	public class TauxSimpleEmpruntComptableView : EntityViewBase<TauxSimpleEmpruntComptable>
	{
		/// <summary>
		/// Property description for entity
		/// </summary>
		public static readonly EntityInstanceProperty<TauxSimpleEmpruntComptable, TauxSimpleEmpruntComptableView> TauxSimpleEmpruntComptableViewInstance = new EntityInstanceProperty<TauxSimpleEmpruntComptable, TauxSimpleEmpruntComptableView>();
		/// <summary>
		/// Property description for View
		/// </summary>
		public static readonly EntityValueProperty<TauxSimpleEmpruntComptable, TauxSimpleEmpruntComptableView, System.Nullable<System.DateTime>> DateProperty = new EntityValueProperty<TauxSimpleEmpruntComptable, TauxSimpleEmpruntComptableView, System.Nullable<System.DateTime>>("Date");
		/// <summary>
		/// Property description for View
		/// </summary>
		public static readonly EntityValueProperty<TauxSimpleEmpruntComptable, TauxSimpleEmpruntComptableView, System.Nullable<System.Decimal>> TauxProperty = new EntityValueProperty<TauxSimpleEmpruntComptable, TauxSimpleEmpruntComptableView, System.Nullable<System.Decimal>>("Taux");
		/// <summary>
		/// Gets or sets Date
		/// </summary>
		public System.Nullable<System.DateTime> Date
		{
			// The Date column is nullable here, unlike the recalculation view, so a rate row can
			// exist without a date.
			get { return GetValue(DateProperty); }
			set { SetValue(DateProperty, value); }
		}

		/// <summary>
		/// Gets or sets Taux
		/// </summary>
		public System.Nullable<System.Decimal> Taux
		{
			// Null Taux means the rate is not filled in; callers must not treat it as 0.
			get { return GetValue(TauxProperty); }
			set { SetValue(TauxProperty, value); }
		}

		/// <summary>
		/// The parameterless constructor lets the view be instantiated generically. All descriptors
		/// are static.
		/// </summary>
		public TauxSimpleEmpruntComptableView()
		{
		}

	} // View
} // Namespace
