/*
 * Describes one line of a VAT form as an editable view over a LigneFormulaireTVA entity. Static
 * descriptors hold each field's input constraints, and the static constructor sets these rules
 * once for all instances. Entity-level hooks give new lines their default values and run business
 * validation. Each property reads and writes its value through its descriptor. Two computed rights
 * switch the Code and Taux fields between editable and read-only, based on the adding state and on
 * RecalculMontantTVA.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA
{
	using System.Windows;
	using System.Windows.Controls;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
	using Lanlavik.Data;
	using Lanlavik.Rights;
	using Lanlavik.Windows.Controls;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Windows.Rights;
	/// <summary>
	/// Représente la vue d'une ligne de formulaireTva.
	/// </summary>
	public class LigneFormulaireTVAView : EntityViewBase<LigneFormulaireTVA>
	{
		#region Descripteurs de propriétés

		/// <summary>
		/// Entity-level descriptor whose Validating and SetDefaultValues events are hooked in the
		/// static constructor; it carries the rules that apply to the whole line rather than to one
		/// field.
		/// </summary>
		public static readonly EntityInstanceProperty<LigneFormulaireTVA, LigneFormulaireTVAView> LigneFormulaireTVAViewInstance = new EntityInstanceProperty<LigneFormulaireTVA, LigneFormulaireTVAView>();
		/// <summary>
		/// Each value descriptor is keyed by a string that must match the name of the wrapper
		/// property below; renaming one without the other breaks the link.
		/// </summary>
		public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, string> CodeProperty = new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, string>("Code");
		public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, string> DonneeHTProperty = new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, string>("DonneeHT");
		public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, string> DonneeTVAProperty = new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, string>("DonneeTVA");
		public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, string> FormulaireTvaCodeProperty = new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, string>("FormulaireTvaCode");
		public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, string> LibelleProperty = new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, string>("Libelle");
		public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, int?> OrdreProperty = new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, int?>("Ordre");
		public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, bool?> RecalculMontantTVAProperty = new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, bool?>("RecalculMontantTVA");
		public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, decimal?> TauxProperty = new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, decimal?>("Taux");
		public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, bool?> EstGenereEcritureProperty = new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, bool?>("EstGenereEcriture");
		public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, TypeArrondi> TypeArrondiProperty = new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, TypeArrondi>("TypeArrondi");
		public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, TypeSolde> TypeSoldeProperty = new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, TypeSolde>("TypeSolde");

		#endregion

		#region Constructeurs

		/// <summary>
		/// Constructeur statique de <see cref="LigneFormulaireTVAView"/>.
		/// </summary>
		static LigneFormulaireTVAView()
		{
            // Code is forced to upper case, spaces are rejected as input characters, and it is
            // limited to 10 characters.
            CodeProperty.CharacterCasing = CharacterCasing.Upper;
            CodeProperty.FilterChar = @" ";
            CodeProperty.FilterCharMode = FilterCharMode.Unauthorized;
            CodeProperty.MaxLength = 10;
            LibelleProperty.MaxLength = 50;
            DonneeHTProperty.MaxLength = 100;
            DonneeTVAProperty.MaxLength = 100;
            // The length limit of 9 is set before the shared rate helper is applied to Taux, with
            // 2 as its second argument.
            TauxProperty.MaxLength = 9;
            ComptaViewHelper.Numerique.ParametrerPropertyTaux(TauxProperty, 2);

            // These are static handlers registered once in the static constructor, so they apply
            // to every instance without any per-instance wiring.
            LigneFormulaireTVAViewInstance.Validating += LigneFormulaireTVAViewInstance_Validating;
            LigneFormulaireTVAViewInstance.SetDefaultValues += LigneFormulaireTVAViewInstance_SetDefaultValues;
		}

		/// <summary>
		/// Constructeur de <see cref="LigneFormulaireTVAView"/>.
		/// </summary>
		public LigneFormulaireTVAView()
		{
		}

	    /// <summary>
	    /// A newly created line starts with EstGenereEcriture set to true; other fields keep
	    /// whatever defaults the entity gives them.
	    /// </summary>
	    private static void LigneFormulaireTVAViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<LigneFormulaireTVA, LigneFormulaireTVAView> e)
		{
            e.NewEntity.EstGenereEcriture = true;
        }

		/// <summary>
		/// Validation is delegated to LigneFormulaireTVARules on the entity being edited. Its
		/// result is merged rather than assigned, so messages already added by other validators are
		/// kept.
		/// </summary>
		private static void LigneFormulaireTVAViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<LigneFormulaireTVA, LigneFormulaireTVAView> e)
		{
            BusinessResult businessResult = LigneFormulaireTVARules.ControlerLigneFormulaireTVA(e.EntityView.UpdatingEntity);
			e.BusinessResult.Merge(businessResult);
		}
        
		#endregion

		#region Propriétés calculées

		/// <summary>
		/// Obtient le droit de modification du code
		/// </summary>
		[DependOn("IsAdding")]
		public RightType EstCodeModifiable
		{
			// Code is read-only unless the view is adding a new line; because of
			// DependOn("IsAdding"), the right is re-evaluated when the adding state changes.
			get
			{
				return RightTypeHelper.ReadOnlyToRightType(!this.IsAdding);
			}
		}

		/// <summary>
		/// Obtient le droit de modification du Taux
		/// </summary>
		[DependOn("RecalculMontantTVA")]
		public RightType EstTauxTVAModifiable
		{
			get
			{
				// Only an explicit true unlocks the rate. For example, null gives read-only, false
				// gives read-only, and true gives editable.
				if (RecalculMontantTVA.HasValue)
				{
					if (RecalculMontantTVA.Value)
					{
						return RightTypeHelper.ReadOnlyToRightType(false);
					}
				}

				return RightTypeHelper.ReadOnlyToRightType(true);
			}
		}

		#endregion

		#region Propriétés

		/// <summary>
		/// Every property below goes through GetValue/SetValue with its descriptor, so the
		/// constraints set in the static constructor apply to edits made here.
		/// </summary>
		public string Code
		{
			get { return this.GetValue<string>(CodeProperty); }
			set { this.SetValue<string>(CodeProperty, value); }
		}

		public string DonneeHT
		{
			get { return this.GetValue<string>(DonneeHTProperty); }
			set { this.SetValue<string>(DonneeHTProperty, value); }
		}

		public string DonneeTVA
		{
			get { return this.GetValue<string>(DonneeTVAProperty); }
			set { this.SetValue<string>(DonneeTVAProperty, value); }
		}

		public string FormulaireTvaCode
		{
			get { return this.GetValue<string>(FormulaireTvaCodeProperty); }
			set { this.SetValue<string>(FormulaireTvaCodeProperty, value); }
		}

		public string Libelle
		{
			get { return this.GetValue<string>(LibelleProperty); }
			set { this.SetValue<string>(LibelleProperty, value); }
		}

		public int? Ordre
		{
			get { return this.GetValue<int?>(OrdreProperty); }
			set { this.SetValue<int?>(OrdreProperty, value); }
		}

		/// <summary>
		/// A change here makes EstTauxTVAModifiable recompute through its DependOn attribute, which
		/// locks or unlocks Taux.
		/// </summary>
		public bool? RecalculMontantTVA
		{
			get { return this.GetValue<bool?>(RecalculMontantTVAProperty); }
			set { this.SetValue<bool?>(RecalculMontantTVAProperty, value); }
		}

		/// <summary>
		/// Nullable, and editable only while RecalculMontantTVA is true.
		/// </summary>
		public decimal? Taux
		{
			get { return this.GetValue<decimal?>(TauxProperty); }
			set { this.SetValue<decimal?>(TauxProperty, value); }
		}

		/// <summary>
		/// Defaults to true for new lines through the SetDefaultValues handler.
		/// </summary>
		public bool? EstGenereEcriture
		{
			get { return this.GetValue<bool?>(EstGenereEcritureProperty); }
			set { this.SetValue<bool?>(EstGenereEcritureProperty, value); }
		}

		/// <summary>
		/// Unlike most fields here, this enum is not nullable, so it always holds some TypeArrondi
		/// value.
		/// </summary>
		public TypeArrondi TypeArrondi
		{
			get { return this.GetValue<TypeArrondi>(TypeArrondiProperty); }
			set { this.SetValue<TypeArrondi>(TypeArrondiProperty, value); }
		}

		/// <summary>
		/// Also a non-nullable enum, so the line always has a TypeSolde value even if it was never
		/// set explicitly.
		/// </summary>
		public TypeSolde TypeSolde
		{
			get { return this.GetValue<TypeSolde>(TypeSoldeProperty); }
			set { this.SetValue<TypeSolde>(TypeSoldeProperty, value); }
		}

		#endregion
	}
}
