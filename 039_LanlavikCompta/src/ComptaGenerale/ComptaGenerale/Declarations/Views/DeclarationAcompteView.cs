/*
 * Exposes a DeclarationAcompte entity as a bindable view with an instalment date and the owning
 * declaration's id. Each property reads and writes through GetValue and SetValue with a static
 * descriptor, so values live in the base view's storage and not in fields.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Windows;
using Lanlavik.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Views
{
    public class DeclarationAcompteView : DeclarationBaseView<DeclarationAcompte>
	{
		public static readonly EntityInstanceProperty<DeclarationAcompte, DeclarationAcompteView> DeclarationAcompteViewInstance = new EntityInstanceProperty<DeclarationAcompte, DeclarationAcompteView>();
		/// <summary>
		/// The date is nullable, so an instalment can exist in the view without a date.
		/// </summary>
		public static readonly EntityValueProperty<DeclarationAcompte, DeclarationAcompteView, DateTime?> DateAcompteProperty = new EntityValueProperty<DeclarationAcompte, DeclarationAcompteView, DateTime?>("DateAcompte");
		public static readonly EntityValueProperty<DeclarationAcompte, DeclarationAcompteView, Guid> DeclarationIdProperty = new EntityValueProperty<DeclarationAcompte, DeclarationAcompteView, Guid>("DeclarationId");

		#region D2E-TEMPLATE

		#region Propriétés

		public DateTime? DateAcompte
		{
			get { return GetValue<DateTime?>(DateAcompteProperty); }
			set { SetValue<DateTime?>(DateAcompteProperty, value); }
		}

		public Guid DeclarationId
		{
			get { return GetValue<Guid>(DeclarationIdProperty); }
			set { SetValue<Guid>(DeclarationIdProperty, value); }
		}

		#endregion Propriétés

		#endregion D2E-TEMPLATE
	}
}
