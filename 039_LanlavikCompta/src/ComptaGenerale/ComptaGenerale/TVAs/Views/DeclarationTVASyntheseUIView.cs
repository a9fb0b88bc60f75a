/*
 * Adds hand-written display values and input checks to the generated view of one VAT declaration
 * synthesis row. TVA and Compte are view-level values kept alongside the generated entity fields,
 * and the computed properties below read them together with the generated amounts. DependOn
 * attributes list the values each computed property reads. The static constructor hooks validation
 * and the Changing events of Taux and TVAId, then sets number formatting. Each hook casts
 * ParentView to DeclarationTVAUIView and checks against its UpdatingEntity.ListeSynthese, so these
 * rows expect that parent type.
 */
using System.Windows;
using System.Windows.Media;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views
{
	public partial class DeclarationTVASyntheseUIView
	{
		/// <summary>
		/// View-level value that the generated entity fields do not carry. When it is null, no TVA
		/// is loaded, and LibelleTypeCodeTVA and VisibilityInfoFaitGenerateurTVA switch to their
		/// fallback results.
		/// </summary>
		public static readonly ViewBase<DeclarationTVASyntheseUI>.ViewValueProperty<DeclarationTVASyntheseUIView, TVA> TVAProperty =
			new ViewBase<DeclarationTVASyntheseUI>.ViewValueProperty<DeclarationTVASyntheseUIView, TVA>(nameof(TVA));

		public static readonly ViewBase<DeclarationTVASyntheseUI>.ViewValueProperty<DeclarationTVASyntheseUIView, Compte> CompteProperty =
			new ViewBase<DeclarationTVASyntheseUI>.ViewValueProperty<DeclarationTVASyntheseUIView, Compte>(nameof(Compte));

		public TVA TVA
		{
			get
			{
				return GetValue<TVA>(TVAProperty);
			}
			set
			{
				SetValue<TVA>(TVAProperty, value);
			}
		}

		/// <summary>
		/// Account tied to the row. NumeroCompte reads it and guards against null.
		/// </summary>
		public Compte Compte
		{
			get
			{
				return GetValue<Compte>(CompteProperty);
			}
			set
			{
				SetValue<Compte>(CompteProperty, value);
			}
		}

		internal const string LibelleTypeCodeTVAPropertyName = "LibelleTypeCodeTVA";

		/// <summary>
		/// Declared against Compte.Id, although the getter returns CompteInfosBase.Compte. It
		/// yields an empty string while Compte is null.
		/// </summary>
		[DependOn("Compte.Id")]
		public string NumeroCompte
		{
			get
			{
				if (Compte != null)
				{
					return Compte.CompteInfosBase.Compte;
				}

				return string.Empty;
			}
		}

		/// <summary>
		/// Without a TVA, the label falls back to the resource text for an empty type code instead
		/// of reading the enum.
		/// </summary>
		[DependOn("TVA.TypeCodeTVA")]
		public string LibelleTypeCodeTVA => TVA != null
			? EnumHelper.GetResourceString(TVA.TypeCodeTVA)
			: ApplicationResources.Instance.GetString(
				"ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVAEcartsForm.LibelleTypeCodeTVAVide");

		internal const string OrdreTypeCodeTVAPropertyName = "OrdreTypeCodeTVA";

		/// <summary>
		/// TVA is passed even when null, so the ordering rule handles the missing case.
		/// </summary>
		[DependOn("TVA.TypeCodeTVA")]
		public int OrdreTypeCodeTVA => DeclarationTVAUIRules.OrdreTypeCodeTVA(TVA);

		/// <summary>
		/// GetValueOrDefault turns a null EstEcartSignificatif into false, so an unknown gap gets
		/// the same appearance as a non-significant one.
		/// </summary>
		[DependOn(nameof(EstEcartSignificatif))]
		public SolidColorBrush ApparenceEcartSignificatif =>
			CalculDeclarationTVAUIRules.ApparenceEcartSignificatif(EstEcartSignificatif.GetValueOrDefault());

		public static readonly ViewBase<DeclarationTVASyntheseUI>.ViewValueProperty<DeclarationTVASyntheseUIView, decimal?> TauxCalculRecapProperty =
			new ViewBase<DeclarationTVASyntheseUI>.ViewValueProperty<DeclarationTVASyntheseUIView, decimal?>(nameof(TauxCalculRecap));

		/// <summary>
		/// The recap TVA amount is passed first and the recap HT amount second.
		/// </summary>
		public decimal? TauxCalculRecap => CalculTVARules.CalculerTaux(MontantTVARecap, MontantHTRecap);

		public static readonly ViewBase<DeclarationTVASyntheseUI>.ViewValueProperty<DeclarationTVASyntheseUIView, decimal?> TauxCalculRecapBtoCProperty =
			new ViewBase<DeclarationTVASyntheseUI>.ViewValueProperty<DeclarationTVASyntheseUIView, decimal?>(nameof(TauxCalculRecapBtoC));

		/// <summary>
		/// Uses the BtoC TVA amount but the same MontantHTRecap base as TauxCalculRecap.
		/// </summary>
		public decimal? TauxCalculRecapBtoC => CalculTVARules.CalculerTaux(MontantTVARecapBtoC, MontantHTRecap);

		/// <summary>
		/// The TVA code can be edited only while a row is being added. Existing rows show it
		/// read-only.
		/// </summary>
		[DependOn(nameof(IsAdding))]
		public RightType TVAIdRightType => !IsAdding ? RightType.ReadOnly : RightType.Update;

		public static readonly ViewBase<DeclarationTVASyntheseUI>.ViewValueProperty<DeclarationTVASyntheseUIView, Visibility>
			VisibilityInfoFaitGenerateurTVAProperty =
				new ViewBase<DeclarationTVASyntheseUI>.ViewValueProperty<DeclarationTVASyntheseUIView, Visibility>(nameof(VisibilityInfoFaitGenerateurTVA));

		/// <summary>
		/// The info icon stays hidden while no TVA is loaded. The info icon shows whenever the
		/// configured trigger differs from the computed one, including when FaitGenerateurCalcule
		/// is null.
		/// </summary>
		public Visibility VisibilityInfoFaitGenerateurTVA => TVA != null && TVA.FaitGenerateurTVA != FaitGenerateurCalcule
			? Visibility.Visible
			: Visibility.Hidden;

		public static readonly ViewBase<DeclarationTVASyntheseUI>.ViewValueProperty<DeclarationTVASyntheseUIView, string> InfoFaitGenerateurTVAProperty =
			new ViewBase<DeclarationTVASyntheseUI>.ViewValueProperty<DeclarationTVASyntheseUIView, string>(nameof(InfoFaitGenerateurTVA));

		/// <summary>
		/// An empty text is returned when no trigger has been computed.
		/// </summary>
		public string InfoFaitGenerateurTVA => FaitGenerateurCalcule == null ? string.Empty : ApplicationResources.Instance.GetString(
			"ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVARecapForm.InfoFaitGenerateurCalcule",
			EnumHelper.GetResourceString(FaitGenerateurCalcule.Value));

		/// <summary>
		/// Runs once for the type. The handlers attach to static properties, so they apply to every
		/// instance of this view.
		/// </summary>
		static DeclarationTVASyntheseUIView()
		{
			// Two business checks run in order. The first requires a TVA code when amounts are
			// entered. The second requires a matching code and rate line in the parent's synthesis
			// list.
			DeclarationTVASyntheseUIViewInstance.Validating += (_, e) =>
			{
				//règle de vérification existence code TVA si montants saisis sur récapitulatif
				e.EntityView.CheckBusinessResult(
					DeclarationTVAUIRules.ExisteCodeTVAPourSaisieMontants(e.EntityView.TVAId));

				//règle de vérification existence ligne dans le RecapTVA si montants saisis dans synthese
				e.EntityView.CheckBusinessResult(DeclarationTVAUIRules.ExisteLigneCodeTVATauxTVA(e.EntityView.TVAId,
					e.EntityView.Taux, ((DeclarationTVAUIView) e.EntityView.ParentView).UpdatingEntity.ListeSynthese));
			};

			// Checks the proposed rate against the current TVAId before the new value is kept.
			TauxProperty.Changing += (_, e) =>
			{
				e.EntityView.CheckBusinessResult(DeclarationTVAUIRules.ExisteCodeTVATauxTVAAssociation(
					e.EntityView.TVAId,
					e.ProposedValue, ((DeclarationTVAUIView) e.EntityView.ParentView).UpdatingEntity.ListeSynthese));
			};

			TVAIdProperty.Changing += (_, e) =>
			{
				// With no rate entered yet, choosing a code triggers no pairing check. The pairing
				// is checked later, when Taux changes.
				if (e.EntityView.Taux != null)
				{
					e.EntityView.CheckBusinessResult(
						DeclarationTVAUIRules.ExisteCodeTVATauxTVAAssociation(e.ProposedValue,
							e.EntityView.Taux,
							((DeclarationTVAUIView) e.EntityView.ParentView).UpdatingEntity.ListeSynthese));
				}
			};

			// Called after the handlers are attached, still inside the one-time static setup.
			InitialiserRulesSaisie();
		}

		/// <summary>
		/// Gives each listed amount, rate and gap property fixed decimals and the positive-amount
		/// format. The rates Taux and TauxCalcul use the same amount format. An amount property
		/// left out of this list keeps its default formatting.
		/// </summary>
		private static void InitialiserRulesSaisie()
		{
			MontantTTCProperty.FixedDecimal = true;
			MontantTTCProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;

			MontantHTProperty.FixedDecimal = true;
			MontantHTProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;

			MontantTVAProperty.FixedDecimal = true;
			MontantTVAProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;

			MontantHTRecapProperty.FixedDecimal = true;
			MontantHTRecapProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;

			MontantTVARecapProperty.FixedDecimal = true;
			MontantTVARecapProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;

			MontantHTDebitNonEncaisProperty.FixedDecimal = true;
			MontantHTDebitNonEncaisProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;

			MontantHTCreditNonEncaisProperty.FixedDecimal = true;
			MontantHTCreditNonEncaisProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;

			MontantTVADebitNonEncaisProperty.FixedDecimal = true;
			MontantTVADebitNonEncaisProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;

			MontantTVACreditNonEncaisProperty.FixedDecimal = true;
			MontantTVACreditNonEncaisProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;

			MontantHTNonReglePrecProperty.FixedDecimal = true;
			MontantHTNonReglePrecProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;

			MontantTVANonReglePrecProperty.FixedDecimal = true;
			MontantTVANonReglePrecProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;

			MontantTVACalculProperty.FixedDecimal = true;
			MontantTVACalculProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;

			TauxProperty.FixedDecimal = true;
			TauxProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;

			TauxCalculProperty.FixedDecimal = true;
			TauxCalculProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;

			EcartProperty.FixedDecimal = true;
			EcartProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;
		}
	}
}
