using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Linq.Expressions;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionJournalTVA
{
	/// <summary>
	/// Projection de la classe <see cref="DeclarationTVASynthese"/>.
	/// </summary>
	public class DeclarationTVASyntheseView : EntityViewBase<DeclarationTVASynthese>
	{
		/// <summary>
		/// <see cref="EntityInstanceProperty" /> représentant l'instance de la classe
		/// <see cref="DeclarationTVASyntheseView" /> contenant la propriété courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<DeclarationTVASynthese, DeclarationTVASyntheseView> DeclarationTVASyntheseViewInstance
		=
			new EntityInstanceProperty<DeclarationTVASynthese, DeclarationTVASyntheseView>();

		/// <summary>
		/// <see cref="EntityValueProperty{TRoot, TEntity, TValue}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Guid> IdProperty
		=
			new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Guid>("Id");

		/// <summary>
		/// <see cref="EntityValueProperty{TRoot, TEntity, TValue}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>> TauxTVAProperty
		=
			new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>>("TauxTVA");

		/// <summary>
		/// <see cref="EntityValueProperty{TRoot, TEntity, TValue}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>> MontantTVAMvtDebitProperty
		=
			new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>>("MontantTVAMvtDebit");

		/// <summary>
		/// <see cref="EntityValueProperty{TRoot, TEntity, TValue}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>> MontantTVAMvtCreditProperty
		=
			new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>>("MontantTVAMvtCredit");

		/// <summary>
		/// <see cref="EntityValueProperty{TRoot, TEntity, TValue}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>> MontantHTMvtDebitProperty
		=
			new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>>("MontantHTMvtDebit");

		/// <summary>
		/// <see cref="EntityValueProperty{TRoot, TEntity, TValue}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>> MontantHTMvtCreditProperty
		=
			new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>>("MontantHTMvtCredit");

		/// <summary>
		/// <see cref="EntityValueProperty{TRoot, TEntity, TValue}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>> MontantTVANonRegleDebitProperty
		=
			new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>>("MontantTVANonRegleDebit");

		/// <summary>
		/// <see cref="EntityValueProperty{TRoot, TEntity, TValue}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>> MontantTVANonRegleCreditProperty
		=
			new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>>("MontantTVANonRegleCredit");

		/// <summary>
		/// <see cref="EntityValueProperty{TRoot, TEntity, TValue}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>> MontantHTNonRegleDebitProperty
		=
			new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>>("MontantHTNonRegleDebit");

		/// <summary>
		/// <see cref="EntityValueProperty{TRoot, TEntity, TValue}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>> MontantHTNonRegleCreditProperty
		=
			new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>>("MontantHTNonRegleCredit");

		/// <summary>
		/// <see cref="EntityValueProperty{TRoot, TEntity, TValue}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>> MontantTVANonReglePrecDebitProperty
		=
			new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>>("MontantTVANonReglePrecDebit");

		/// <summary>
		/// <see cref="EntityValueProperty{TRoot, TEntity, TValue}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>> MontantTVANonReglePrecCreditProperty
		=
			new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>>("MontantTVANonReglePrecCredit");

		/// <summary>
		/// <see cref="EntityValueProperty{TRoot, TEntity, TValue}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>> MontantHTNonReglePrecDebitProperty
		=
			new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>>("MontantHTNonReglePrecDebit");

		/// <summary>
		/// <see cref="EntityValueProperty{TRoot, TEntity, TValue}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>> MontantHTNonReglePrecCreditProperty
		=
			new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>>("MontantHTNonReglePrecCredit");

		/// <summary>
		/// <see cref="EntityValueProperty{TRoot, TEntity, TValue}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>> MontantTVARecapPrecDebitProperty
		=
			new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>>("MontantTVARecapPrecDebit");

		/// <summary>
		/// <see cref="EntityValueProperty{TRoot, TEntity, TValue}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>> MontantTVARecapPrecCreditProperty
		=
			new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>>("MontantTVARecapPrecCredit");

		/// <summary>
		/// <see cref="EntityValueProperty{TRoot, TEntity, TValue}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>> MontantHTRecapPrecDebitProperty
		=
			new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>>("MontantHTRecapPrecDebit");

		/// <summary>
		/// <see cref="EntityValueProperty{TRoot, TEntity, TValue}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>> MontantHTRecapPrecCreditProperty
		=
			new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>>("MontantHTRecapPrecCredit");

		/// <summary>
		/// <see cref="EntityValueProperty{TRoot, TEntity, TValue}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>> MontantTVARecapDebitProperty
		=
			new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>>("MontantTVARecapDebit");

		/// <summary>
		/// <see cref="EntityValueProperty{TRoot, TEntity, TValue}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>> MontantTVARecapCreditProperty
		=
			new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>>("MontantTVARecapCredit");

		/// <summary>
		/// <see cref="EntityValueProperty{TRoot, TEntity, TValue}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>> MontantHTRecapDebitProperty
		=
			new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>>("MontantHTRecapDebit");

		/// <summary>
		/// <see cref="EntityValueProperty{TRoot, TEntity, TValue}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>> MontantHTRecapCreditProperty
		=
			new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<global::System.Decimal>>("MontantHTRecapCredit");

		/// <summary>
		/// <see cref="EntityListProperty{TRoot, TEntity, TValue, TValueView}"/> correspondant
		/// à la propriété de l'entité <see cref="DeclarationTVASynthese"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView> ListeTVATiersProperty
		=
			new EntityListProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView>("ListeTVATiers");

		/// <summary>
		/// Valeur de la propriété Id de l'entité courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid Id
		{
			get
			{
				return base.GetValue(IdProperty);
			}
			set
			{
				base.SetValue(IdProperty, value);
			}
		}

		/// <summary>
		/// Valeur de la propriété TauxTVA de l'entité courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> TauxTVA
		{
			get
			{
				return base.GetValue(TauxTVAProperty);
			}
			set
			{
				base.SetValue(TauxTVAProperty, value);
			}
		}

		/// <summary>
		/// Valeur de la propriété MontantTVAMvtDebit de l'entité courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> MontantTVAMvtDebit
		{
			get
			{
				return base.GetValue(MontantTVAMvtDebitProperty);
			}
			set
			{
				base.SetValue(MontantTVAMvtDebitProperty, value);
			}
		}

		/// <summary>
		/// Valeur de la propriété MontantTVAMvtCredit de l'entité courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> MontantTVAMvtCredit
		{
			get
			{
				return base.GetValue(MontantTVAMvtCreditProperty);
			}
			set
			{
				base.SetValue(MontantTVAMvtCreditProperty, value);
			}
		}

		/// <summary>
		/// Valeur de la propriété MontantHTMvtDebit de l'entité courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> MontantHTMvtDebit
		{
			get
			{
				return base.GetValue(MontantHTMvtDebitProperty);
			}
			set
			{
				base.SetValue(MontantHTMvtDebitProperty, value);
			}
		}

		/// <summary>
		/// Valeur de la propriété MontantHTMvtCredit de l'entité courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> MontantHTMvtCredit
		{
			get
			{
				return base.GetValue(MontantHTMvtCreditProperty);
			}
			set
			{
				base.SetValue(MontantHTMvtCreditProperty, value);
			}
		}

		/// <summary>
		/// Valeur de la propriété MontantTVANonRegleDebit de l'entité courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> MontantTVANonRegleDebit
		{
			get
			{
				return base.GetValue(MontantTVANonRegleDebitProperty);
			}
			set
			{
				base.SetValue(MontantTVANonRegleDebitProperty, value);
			}
		}

		/// <summary>
		/// Valeur de la propriété MontantTVANonRegleCredit de l'entité courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> MontantTVANonRegleCredit
		{
			get
			{
				return base.GetValue(MontantTVANonRegleCreditProperty);
			}
			set
			{
				base.SetValue(MontantTVANonRegleCreditProperty, value);
			}
		}

		/// <summary>
		/// Valeur de la propriété MontantHTNonRegleDebit de l'entité courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> MontantHTNonRegleDebit
		{
			get
			{
				return base.GetValue(MontantHTNonRegleDebitProperty);
			}
			set
			{
				base.SetValue(MontantHTNonRegleDebitProperty, value);
			}
		}

		/// <summary>
		/// Valeur de la propriété MontantHTNonRegleCredit de l'entité courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> MontantHTNonRegleCredit
		{
			get
			{
				return base.GetValue(MontantHTNonRegleCreditProperty);
			}
			set
			{
				base.SetValue(MontantHTNonRegleCreditProperty, value);
			}
		}

		/// <summary>
		/// Valeur de la propriété MontantTVANonReglePrecDebit de l'entité courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> MontantTVANonReglePrecDebit
		{
			get
			{
				return base.GetValue(MontantTVANonReglePrecDebitProperty);
			}
			set
			{
				base.SetValue(MontantTVANonReglePrecDebitProperty, value);
			}
		}

		/// <summary>
		/// Valeur de la propriété MontantTVANonReglePrecCredit de l'entité courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> MontantTVANonReglePrecCredit
		{
			get
			{
				return base.GetValue(MontantTVANonReglePrecCreditProperty);
			}
			set
			{
				base.SetValue(MontantTVANonReglePrecCreditProperty, value);
			}
		}

		/// <summary>
		/// Valeur de la propriété MontantHTNonReglePrecDebit de l'entité courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> MontantHTNonReglePrecDebit
		{
			get
			{
				return base.GetValue(MontantHTNonReglePrecDebitProperty);
			}
			set
			{
				base.SetValue(MontantHTNonReglePrecDebitProperty, value);
			}
		}

		/// <summary>
		/// Valeur de la propriété MontantHTNonReglePrecCredit de l'entité courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> MontantHTNonReglePrecCredit
		{
			get
			{
				return base.GetValue(MontantHTNonReglePrecCreditProperty);
			}
			set
			{
				base.SetValue(MontantHTNonReglePrecCreditProperty, value);
			}
		}

		/// <summary>
		/// Valeur de la propriété MontantTVARecapPrecDebit de l'entité courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> MontantTVARecapPrecDebit
		{
			get
			{
				return base.GetValue(MontantTVARecapPrecDebitProperty);
			}
			set
			{
				base.SetValue(MontantTVARecapPrecDebitProperty, value);
			}
		}

		/// <summary>
		/// Valeur de la propriété MontantTVARecapPrecCredit de l'entité courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> MontantTVARecapPrecCredit
		{
			get
			{
				return base.GetValue(MontantTVARecapPrecCreditProperty);
			}
			set
			{
				base.SetValue(MontantTVARecapPrecCreditProperty, value);
			}
		}

		/// <summary>
		/// Valeur de la propriété MontantHTRecapPrecDebit de l'entité courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> MontantHTRecapPrecDebit
		{
			get
			{
				return base.GetValue(MontantHTRecapPrecDebitProperty);
			}
			set
			{
				base.SetValue(MontantHTRecapPrecDebitProperty, value);
			}
		}

		/// <summary>
		/// Valeur de la propriété MontantHTRecapPrecCredit de l'entité courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> MontantHTRecapPrecCredit
		{
			get
			{
				return base.GetValue(MontantHTRecapPrecCreditProperty);
			}
			set
			{
				base.SetValue(MontantHTRecapPrecCreditProperty, value);
			}
		}

		/// <summary>
		/// Valeur de la propriété MontantTVARecapDebit de l'entité courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> MontantTVARecapDebit
		{
			get
			{
				return base.GetValue(MontantTVARecapDebitProperty);
			}
			set
			{
				base.SetValue(MontantTVARecapDebitProperty, value);
			}
		}

		/// <summary>
		/// Valeur de la propriété MontantTVARecapCredit de l'entité courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> MontantTVARecapCredit
		{
			get
			{
				return base.GetValue(MontantTVARecapCreditProperty);
			}
			set
			{
				base.SetValue(MontantTVARecapCreditProperty, value);
			}
		}

		/// <summary>
		/// Valeur de la propriété MontantHTRecapDebit de l'entité courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> MontantHTRecapDebit
		{
			get
			{
				return base.GetValue(MontantHTRecapDebitProperty);
			}
			set
			{
				base.SetValue(MontantHTRecapDebitProperty, value);
			}
		}

		/// <summary>
		/// Valeur de la propriété MontantHTRecapCredit de l'entité courante.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> MontantHTRecapCredit
		{
			get
			{
				return base.GetValue(MontantHTRecapCreditProperty);
			}
			set
			{
				base.SetValue(MontantHTRecapCreditProperty, value);
			}
		}

		/// <summary>
		/// Référence en lecture seule sur la vue sur la liste <see cref="ListeTVATiers"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::Lanlavik.Windows.Data.ListView<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView> ListeTVATiers
		{
			get
			{
				return base.GetValue(ListeTVATiersProperty);
			}
		}

		/// <summary>
		/// Constructeur de la classe <see cref="DeclarationTVASyntheseView" />.
		/// </summary>
		public DeclarationTVASyntheseView()
		{
		}
	}
}
