using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RecalculEcheancierEmprunt
{
	/// <summary>
	/// The View for the entity RecalculEcheancierSaisieVisuel
	/// </summary>
	public class RecalculEcheancierSaisieVisuelView : EntityViewBase<RecalculEcheancierSaisieVisuel>
	{
		/// <summary>
		/// Property description for entity
		/// </summary>
		public static readonly EntityInstanceProperty<RecalculEcheancierSaisieVisuel, RecalculEcheancierSaisieVisuelView> RecalculEcheancierSaisieVisuelViewInstance = new EntityInstanceProperty<RecalculEcheancierSaisieVisuel, RecalculEcheancierSaisieVisuelView>();
		/// <summary>
		/// Property description for View
		/// </summary>
		public static readonly EntityValueProperty<RecalculEcheancierSaisieVisuel, RecalculEcheancierSaisieVisuelView, System.DateTime> DateProperty = new EntityValueProperty<RecalculEcheancierSaisieVisuel, RecalculEcheancierSaisieVisuelView, System.DateTime>("Date");
		/// <summary>
		/// Gets or sets Date
		/// </summary>
		public System.DateTime Date
		{
			// This Date is a non-nullable DateTime, so an unset value reads as DateTime.MinValue
			// rather than null.
			get { return GetValue(DateProperty); }
			set { SetValue(DateProperty, value); }
		}

		/// <summary>
		/// The parameterless constructor is kept for generic creation of the view.
		/// </summary>
		public RecalculEcheancierSaisieVisuelView()
		{
		}

	} // View
} // Namespace
