/*
 * Presents a loan-instalment entity as a view holding its identifiers and two linked sub-views.
 * The Guid and Int32 identifiers are read and written through value descriptors. The extra-details
 * view and the accounting view (EcheanceEmpruntComptableView) are reached through reference
 * descriptors. Those references are exposed only as getters.
 */
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
	/// <summary>
	/// View over an EcheanceEmprunt entity that carries the keys for the instalment, its domain,
	/// its file and its loan.
	/// </summary>
	public class EcheanceEmpruntView : EntityViewBase<EcheanceEmprunt>
	{
		#region Properties
		public static readonly EntityInstanceProperty<EcheanceEmprunt, EcheanceEmpruntView> EcheanceEmpruntViewInstance = new EntityInstanceProperty<EcheanceEmprunt, EcheanceEmpruntView>();
		/// <summary>
		/// Unlike the nullable values of the accounting view, these identifiers use non-nullable
		/// Guid and Int32, so an unset one reads as Guid.Empty or 0.
		/// </summary>
		public static readonly EntityValueProperty<EcheanceEmprunt, EcheanceEmpruntView, Guid> IdProperty = new EntityValueProperty<EcheanceEmprunt, EcheanceEmpruntView, Guid>(nameof(Id));
		public static readonly EntityValueProperty<EcheanceEmprunt, EcheanceEmpruntView, Int32> DomaineIdProperty = new EntityValueProperty<EcheanceEmprunt, EcheanceEmpruntView, Int32>(nameof(DomaineId));
		public static readonly EntityValueProperty<EcheanceEmprunt, EcheanceEmpruntView, Guid> DossierIdProperty = new EntityValueProperty<EcheanceEmprunt, EcheanceEmpruntView, Guid>(nameof(DossierId));
		public static readonly EntityValueProperty<EcheanceEmprunt, EcheanceEmpruntView, Guid> EmpruntIdProperty = new EntityValueProperty<EcheanceEmprunt, EcheanceEmpruntView, Guid>(nameof(EmpruntId));
		/// <summary>
		/// Reference descriptor that pairs the ComplementsEcheanceEmprunt entity with its own view
		/// type. GetValue on it returns that view and not the raw entity.
		/// </summary>
		public static readonly EntityReferenceProperty<EcheanceEmprunt, EcheanceEmpruntView, ComplementsEcheanceEmprunt, ComplementsEcheanceEmpruntView> ComplementsEcheancesProperty = new EntityReferenceProperty<EcheanceEmprunt, EcheanceEmpruntView, ComplementsEcheanceEmprunt, ComplementsEcheanceEmpruntView>(nameof(ComplementsEcheances));
		/// <summary>
		/// Same pattern for the accounting instalment, so numbers and amounts are reached through
		/// its EcheanceEmpruntComptableView, including MontantTotalPrevu.
		/// </summary>
		public static readonly EntityReferenceProperty<EcheanceEmprunt,EcheanceEmpruntView,EcheanceEmpruntComptable,EcheanceEmpruntComptableView> EcheanceComptableProperty = new EntityReferenceProperty<EcheanceEmprunt, EcheanceEmpruntView, EcheanceEmpruntComptable, EcheanceEmpruntComptableView>(nameof(EcheanceComptable));

        public Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        public Int32 DomaineId
        {
            get { return GetValue(DomaineIdProperty); }
            set { SetValue(DomaineIdProperty, value); }
        }

        public Guid DossierId
        {
            get { return GetValue(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }

        public Guid EmpruntId
        {
            get { return GetValue(EmpruntIdProperty); }
            set { SetValue(EmpruntIdProperty, value); }
        }

        /// <summary>
        /// Getter only, so callers change values inside the returned view and cannot swap the
        /// linked view from here.
        /// </summary>
        public ComplementsEcheanceEmpruntView ComplementsEcheances
        {
            get { return GetValue(ComplementsEcheancesProperty); }
        }

        /// <summary>
        /// Also getter only, and the entry point from an instalment to its accounting amounts.
        /// </summary>
        public EcheanceEmpruntComptableView EcheanceComptable
        {
            get { return GetValue(EcheanceComptableProperty); }
        }
		#endregion
	}
}
