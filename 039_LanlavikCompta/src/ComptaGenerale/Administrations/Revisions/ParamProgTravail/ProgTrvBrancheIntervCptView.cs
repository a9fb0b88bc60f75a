using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail
{
	/// <summary>
	/// View over a ProgTrvBrancheIntervCpt entity, one account range assigned to a branch. Values
	/// pass through the static descriptors below.
	/// </summary>
	public class ProgTrvBrancheIntervCptView : EntityViewBase<ProgTrvBrancheIntervCpt>
	{
		#region 0-Champs "métier"

		/// <summary>
		/// Instance descriptor for the view itself. It takes no member name.
		/// </summary>
		public static readonly EntityInstanceProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView> ProgTrvBrancheIntervCptViewInstance =
			new EntityInstanceProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView>();

		/// <summary>
		/// Each member-name string must match the entity member exactly. A mismatch is not caught
		/// at compile time.
		/// </summary>
		public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, Guid> BrancheIdProperty =
			new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, Guid>("BrancheId");

		public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, Guid> BrancheProgTrvVersionIdProperty =
			new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, Guid>("BrancheProgTrvVersionId");

		/// <summary>
		/// Despite the Id suffix, this is typed as OrigineVersionProgTravail, not as a key, and
		/// callers get the enumeration value.
		/// </summary>
		public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, OrigineVersionProgTravail> CaracteristiqueOrigineIdProperty =
			new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, OrigineVersionProgTravail>("CaracteristiqueOrigineId");

		/// <summary>
		/// The range bounds are held as strings, so any ordering between CptDebut and CptFin is not
		/// enforced here.
		/// </summary>
		public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, string> CptDebutProperty =
			new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, string>("CptDebut");

		public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, string> CptFinProperty =
			new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, string>("CptFin");

		public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, int?> DomaineIdProperty =
			new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, int?>("DomaineId");

		/// <summary>
		/// Nullable flag. Null means unknown, which is distinct from false.
		/// </summary>
		public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, bool?> EstCptOrphelinProperty =
			new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, bool?>("EstCptOrphelin");

		/// <summary>
		/// Unlike the condition view, this view exposes its own Id as a settable Guid.
		/// </summary>
		public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, Guid> IdProperty =
			new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, Guid>("Id");

		/// <summary>
		/// Nullable. A range with no order yields null, so sorting callers must place nulls
		/// themselves.
		/// </summary>
		public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, int?> OrdreProperty =
			new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, int?>("Ordre");

		#endregion

		#region Propriétés

		#endregion

		#region 2-Constructeurs

		public ProgTrvBrancheIntervCptView()
		{
		}

		#endregion

		#region 3-Getters, Setters

		/// <summary>
		/// Obtient ou définit la valeur de la propriété BrancheId.<br />
		/// </summary>
		public Guid BrancheId
		{
			get { return GetValue<Guid>(BrancheIdProperty); }
			set { SetValue<Guid>(BrancheIdProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur de la propriété BrancheProgTrvVersionId.<br />
		/// </summary>
		public Guid BrancheProgTrvVersionId
		{
			// Separate from BrancheId and carries its own descriptor. Setting one does not change
			// the other.
			get { return GetValue<Guid>(BrancheProgTrvVersionIdProperty); }
			set { SetValue<Guid>(BrancheProgTrvVersionIdProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur de la propriété CaracteristiqueOrigineId.<br />
		/// </summary>
		public OrigineVersionProgTravail CaracteristiqueOrigineId
		{
			get { return GetValue<OrigineVersionProgTravail>(CaracteristiqueOrigineIdProperty); }
			set { SetValue<OrigineVersionProgTravail>(CaracteristiqueOrigineIdProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur de la propriété CptDebut.<br />
		/// </summary>
		public string CptDebut
		{
			get { return GetValue<string>(CptDebutProperty); }
			set { SetValue<string>(CptDebutProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur de la propriété CptFin.<br />
		/// </summary>
		public string CptFin
		{
			get { return GetValue<string>(CptFinProperty); }
			set { SetValue<string>(CptFinProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur de la propriété DomaineId.<br />
		/// </summary>
		public int? DomaineId
		{
			get { return GetValue<int?>(DomaineIdProperty); }
			set { SetValue<int?>(DomaineIdProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur de la propriété EstCptOrphelin.<br />
		/// </summary>
		public bool? EstCptOrphelin
		{
			get { return GetValue<bool?>(EstCptOrphelinProperty); }
			set { SetValue<bool?>(EstCptOrphelinProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur de la propriété Id.<br />
		/// </summary>
		public Guid Id
		{
			get { return GetValue<Guid>(IdProperty); }
			set { SetValue<Guid>(IdProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur de la propriété Ordre.<br />
		/// </summary>
		public int? Ordre
		{
			get { return GetValue<int?>(OrdreProperty); }
			set { SetValue<int?>(OrdreProperty, value); }
		}

		#endregion
	}
}
