/*
 * Wraps a DomaineAutoriseParametrage entity in a bindable view with seven value properties and one
 * instance property. Each property is declared as a static descriptor and built once in the static
 * constructor with the name of the matching field. Each public property reads and writes through
 * GetValue and SetValue with its descriptor. The string given to each descriptor is the field name
 * it stands for, so renaming a property means keeping that string in step.
 * DiffusionDomaineAutoriseModule uses this view as the row type of its list.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using CO.Res.Unlocalized;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DiffusionDomaineAutorise
{
	/// <summary>
	/// Definit la vue associé à la classe entité DomaineAutoriseParametrage.
	/// </summary>
	public class DomaineAutoriseParametrageView : EntityViewBase<DomaineAutoriseParametrage>
	{
		/// <summary>
		/// Descriptor for the view instance as a whole rather than for one field; it is the hook
		/// for whole-item events, like the Validating event that the backup module subscribes to on
		/// its own view.
		/// </summary>
		public static readonly EntityInstanceProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView> DomaineAutoriseParametrageViewInstance;
		/// <summary>
		/// Nullable types let each field hold no value, so a new row can carry empty ids and unset
		/// flags.
		/// </summary>
		public static readonly EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, int?> DomaineAutoriseIdProperty;
		public static readonly EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, int?> DomaineIdProperty;
		public static readonly EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, bool?> EstDossierEtalonProperty;
		public static readonly EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, bool?> EstIsareviseProperty;
		public static readonly EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, string> LibelleProperty;
		public static readonly EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, bool?> EstFormeEtatProperty;
		public static readonly EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, bool?> EstParamDiversProperty;

		/// <summary>
		/// Runs once before any member of the view is used, so every descriptor is set before a
		/// getter or setter can reach it.
		/// </summary>
		static DomaineAutoriseParametrageView()
		{
			DomaineAutoriseParametrageViewInstance = new EntityInstanceProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView>();
			DomaineAutoriseIdProperty = new EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, int?>("DomaineAutoriseId");
			DomaineIdProperty = new EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, int?>("DomaineId");
			EstDossierEtalonProperty = new EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, bool?>("EstDossierEtalon");
			EstIsareviseProperty = new EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, bool?>("EstIsarevise");
			LibelleProperty = new EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, string>("Libelle");
			EstFormeEtatProperty = new EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, bool?>("EstFormeEtat");
			EstParamDiversProperty = new EntityValueProperty<DomaineAutoriseParametrage, DomaineAutoriseParametrageView, bool?>("EstParamDivers");
			// Only the authorised domain id gets these constraints, a whole number with a minimum
			// of 0; DomaineId is left without them.
			DomaineAutoriseIdProperty.FixedInteger = true;
			DomaineAutoriseIdProperty.MinValue = 0;
		}

		public int? DomaineAutoriseId
		{
			// No field of this class holds the value; each accessor goes through the base class
			// with the static descriptor, and the six properties below follow the same pattern.
			get { return GetValue<int?>(DomaineAutoriseIdProperty); }
			set { SetValue<int?>(DomaineAutoriseIdProperty, value); }
		}

		public int? DomaineId
		{
			get { return GetValue<int?>(DomaineIdProperty); }
			set { SetValue<int?>(DomaineIdProperty, value); }
		}

		public bool? EstDossierEtalon
		{
			get { return GetValue<bool?>(EstDossierEtalonProperty); }
			set { SetValue<bool?>(EstDossierEtalonProperty, value); }
		}

		public bool? EstIsarevise
		{
			get { return GetValue<bool?>(EstIsareviseProperty); }
			set { SetValue<bool?>(EstIsareviseProperty, value); }
		}

		public string Libelle
		{
			get { return GetValue<string>(LibelleProperty); }
			set { SetValue<string>(LibelleProperty, value); }
		}

		public bool? EstFormeEtat
		{
			get { return GetValue<bool?>(EstFormeEtatProperty); }
			set { SetValue<bool?>(EstFormeEtatProperty, value); }
		}

		public bool? EstParamDivers
		{
			get { return GetValue<bool?>(EstParamDiversProperty); }
			set { SetValue<bool?>(EstParamDiversProperty, value); }
		}
	}

}
