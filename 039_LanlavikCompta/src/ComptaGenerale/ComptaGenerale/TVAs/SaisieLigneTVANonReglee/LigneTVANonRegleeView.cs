using System;
using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieLigneTVANonReglee;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieLigneTVANonReglee
{
	public class LigneTVANonRegleeView : EntityViewBase<LigneTVANonReglee>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<LigneTVANonReglee, LigneTVANonRegleeView> LigneTVANonRegleeViewInstance = new EntityInstanceProperty<LigneTVANonReglee, LigneTVANonRegleeView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneTVANonReglee, LigneTVANonRegleeView, Guid> IdProperty = new EntityValueProperty<LigneTVANonReglee, LigneTVANonRegleeView, Guid>("Id");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneTVANonReglee, LigneTVANonRegleeView, decimal?> MontantTTCDebitProperty = new EntityValueProperty<LigneTVANonReglee, LigneTVANonRegleeView, decimal?>("MontantTTCDebit");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneTVANonReglee, LigneTVANonRegleeView, decimal?> MontantTTCCreditProperty = new EntityValueProperty<LigneTVANonReglee, LigneTVANonRegleeView, decimal?>("MontantTTCCredit");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneTVANonReglee, LigneTVANonRegleeView, decimal?> MontantAutreDebitProperty = new EntityValueProperty<LigneTVANonReglee, LigneTVANonRegleeView, decimal?>("MontantAutreDebit");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneTVANonReglee, LigneTVANonRegleeView, decimal?> MontantAutreCreditProperty = new EntityValueProperty<LigneTVANonReglee, LigneTVANonRegleeView, decimal?>("MontantAutreCredit");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneTVANonReglee, LigneTVANonRegleeView, decimal?> MontantARepartirDebitProperty = new EntityValueProperty<LigneTVANonReglee, LigneTVANonRegleeView, decimal?>("MontantARepartirDebit");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneTVANonReglee, LigneTVANonRegleeView, decimal?> MontantARepartirCreditProperty = new EntityValueProperty<LigneTVANonReglee, LigneTVANonRegleeView, decimal?>("MontantARepartirCredit");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneTVANonReglee, LigneTVANonRegleeView, DateTime?> DateEcritureProperty = new EntityValueProperty<LigneTVANonReglee, LigneTVANonRegleeView, DateTime?>("DateEcriture");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<LigneTVANonReglee, LigneTVANonRegleeView, LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView> ListeEclatementProperty = new EntityListProperty<LigneTVANonReglee, LigneTVANonRegleeView, LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView>("ListeEclatement");

		static LigneTVANonRegleeView()
		{
			ComptaViewHelper.Montant.ParametrerPropertyMontant<LigneTVANonReglee, LigneTVANonRegleeView>(LigneTVANonRegleeView.MontantTTCDebitProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontant<LigneTVANonReglee, LigneTVANonRegleeView>(LigneTVANonRegleeView.MontantTTCCreditProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontant<LigneTVANonReglee, LigneTVANonRegleeView>(LigneTVANonRegleeView.MontantAutreDebitProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontant<LigneTVANonReglee, LigneTVANonRegleeView>(LigneTVANonRegleeView.MontantAutreCreditProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontant<LigneTVANonReglee, LigneTVANonRegleeView>(LigneTVANonRegleeView.MontantARepartirDebitProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontant<LigneTVANonReglee, LigneTVANonRegleeView>(LigneTVANonRegleeView.MontantARepartirCreditProperty);
			((UpdatablePropertyDescriptor<LigneTVANonReglee, LigneTVANonRegleeView, decimal?>)LigneTVANonRegleeView.MontantAutreDebitProperty).Changing += LigneTVANonRegleeView.MontantAutreProperty_Changing;
			((UpdatablePropertyDescriptor<LigneTVANonReglee, LigneTVANonRegleeView, decimal?>)LigneTVANonRegleeView.MontantAutreCreditProperty).Changing += LigneTVANonRegleeView.MontantAutreProperty_Changing;
			((UpdatablePropertyDescriptor<LigneTVANonReglee, LigneTVANonRegleeView, decimal?>)LigneTVANonRegleeView.MontantAutreDebitProperty).Changed += LigneTVANonRegleeView.MontantAutreProperty_Changed;
			((UpdatablePropertyDescriptor<LigneTVANonReglee, LigneTVANonRegleeView, decimal?>)LigneTVANonRegleeView.MontantAutreCreditProperty).Changed += LigneTVANonRegleeView.MontantAutreProperty_Changed;
		}

		private static void MontantAutreProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<LigneTVANonReglee, LigneTVANonRegleeView, decimal?> e)
		{
			decimal? montantAutreDebit;
			if (e.Property != LigneTVANonRegleeView.MontantAutreDebitProperty)
			{
				montantAutreDebit = default(decimal?);
			}
			else
			{
				montantAutreDebit = e.ProposedValue;
			}
			decimal? montantAutreCredit;
			if (e.Property != LigneTVANonRegleeView.MontantAutreCreditProperty)
			{
				montantAutreCredit = default(decimal?);
			}
			else
			{
				montantAutreCredit = e.ProposedValue;
			}
			e.BusinessResult.Merge(RepartitionTVANonRegleeRules.ControlerMontantARepartirAZero(e.EntityView.UpdatingEntity, montantAutreDebit, montantAutreCredit));
		}

		private static void MontantAutreProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LigneTVANonReglee, LigneTVANonRegleeView, decimal?> e)
		{
			bool isDebit = e.Property == LigneTVANonRegleeView.MontantAutreDebitProperty;
			var ligneNonLettree = e.EntityView.UpdatingEntity;
			RepartitionTVANonRegleeRules.MettreAJourMontantARepartir(ligneNonLettree, isDebit, e.CurrentValue.GetValueOrDefault(), true);
			e.EntityView.SetValues(ligneNonLettree, true);
		}

		public LigneTVANonRegleeView()
		{

		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get
			{
				return base.GetValue<Guid>(LigneTVANonRegleeView.IdProperty);
			}
			set
			{
				base.SetValue<Guid>(LigneTVANonRegleeView.IdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? MontantTTCDebit
		{
			get
			{
				return base.GetValue<decimal?>(LigneTVANonRegleeView.MontantTTCDebitProperty);
			}
			set
			{
				base.SetValue<decimal?>(LigneTVANonRegleeView.MontantTTCDebitProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? MontantTTCCredit
		{
			get
			{
				return base.GetValue<decimal?>(LigneTVANonRegleeView.MontantTTCCreditProperty);
			}
			set
			{
				base.SetValue<decimal?>(LigneTVANonRegleeView.MontantTTCCreditProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? MontantAutreDebit
		{
			get
			{
				return base.GetValue<decimal?>(LigneTVANonRegleeView.MontantAutreDebitProperty);
			}
			set
			{
				base.SetValue<decimal?>(LigneTVANonRegleeView.MontantAutreDebitProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? MontantAutreCredit
		{
			get
			{
				return base.GetValue<decimal?>(LigneTVANonRegleeView.MontantAutreCreditProperty);
			}
			set
			{
				base.SetValue<decimal?>(LigneTVANonRegleeView.MontantAutreCreditProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? MontantARepartirDebit
		{
			get
			{
				return base.GetValue<decimal?>(LigneTVANonRegleeView.MontantARepartirDebitProperty);
			}
			set
			{
				base.SetValue<decimal?>(LigneTVANonRegleeView.MontantARepartirDebitProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? MontantARepartirCredit
		{
			get
			{
				return base.GetValue<decimal?>(LigneTVANonRegleeView.MontantARepartirCreditProperty);
			}
			set
			{
				base.SetValue<decimal?>(LigneTVANonRegleeView.MontantARepartirCreditProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateEcriture
		{
			get
			{
				return base.GetValue<DateTime?>(LigneTVANonRegleeView.DateEcritureProperty);
			}
			set
			{
				base.SetValue<DateTime?>(LigneTVANonRegleeView.DateEcritureProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<LigneTVANonRegleeDetailView> ListeEclatement
		{
			get
			{
				return base.GetValue<ListView<LigneTVANonRegleeDetailView>>(LigneTVANonRegleeView.ListeEclatementProperty);
			}
		}
	}
}
