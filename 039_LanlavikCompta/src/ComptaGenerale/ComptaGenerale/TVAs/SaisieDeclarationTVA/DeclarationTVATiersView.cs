using System;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using CO.Res.Unlocalized;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVA
{
	public class DeclarationTVATiersView : Lanlavik.Windows.Data.EntityViewBase<DeclarationTVATiers>
	{
		#region Descriptors definition

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public new static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<DeclarationTVATiers, DeclarationTVATiersView> DeclarationTVATiersViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<DeclarationTVATiers, DeclarationTVATiersView>();

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, string> CodeLettrageProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, string>("CodeLettrage");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> CompteIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>("CompteId");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> DeclTVACodeIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>("DeclTVACodeId");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> DeclTVAIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>("DeclTVAId");
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>("DossierId");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, System.Guid>("Id");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?> MontantHTAffecteCreditProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?>("MontantHTAffecteCredit");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?> MontantHTAffecteDebitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?>("MontantHTAffecteDebit");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?> MontantHTRegulCreditProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?>("MontantHTRegulCredit");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?> MontantHTRegulDebitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?>("MontantHTRegulDebit");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?> MontantHTRepartiCreditProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?>("MontantHTRepartiCredit");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?> MontantHTRepartiDebitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?>("MontantHTRepartiDebit");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?> MontantTTCAffecteCreditProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?>("MontantTTCAffecteCredit");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?> MontantTTCAffecteDebitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?>("MontantTTCAffecteDebit");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?> MontantTTCARepartirCreditProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?>("MontantTTCARepartirCredit");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?> MontantTTCARepartirDebitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?>("MontantTTCARepartirDebit");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?> MontantTVAAffecteCreditProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?>("MontantTVAAffecteCredit");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?> MontantTVAAffecteDebitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?>("MontantTVAAffecteDebit");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?> MontantTVARegulCreditProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?>("MontantTVARegulCredit");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?> MontantTVARegulDebitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?>("MontantTVARegulDebit");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?> MontantTVARepartiCreditProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?>("MontantTVARepartiCredit");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?> MontantTVARepartiDebitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?>("MontantTVARepartiDebit");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?> PourcentageHTAffecteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?>("PourcentageHTAffecte");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?> PourcentageTVAAffecteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Decimal?>("PourcentageTVAAffecte");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Guid> DeclTVASyntheseIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Guid>("DeclTVASyntheseId");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, DateTime?> DateValeurLettrageProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, DateTime?>("DateValeurLettrage");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Boolean?> EstIgnoreProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Boolean?>("EstIgnore");
		#endregion Descriptors definition

		#region View properties

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeLettrage
		{
			get { return this.GetValue<string>(CodeLettrageProperty); }
			set { this.SetValue<string>(CodeLettrageProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid CompteId
		{
			get { return this.GetValue<Guid>(CompteIdProperty); }
			set { this.SetValue<Guid>(CompteIdProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DeclTVACodeId
		{
			get { return this.GetValue<Guid>(DeclTVACodeIdProperty); }
			set { this.SetValue<Guid>(DeclTVACodeIdProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DeclTVAId
		{
			get { return this.GetValue<Guid>(DeclTVAIdProperty); }
			set { this.SetValue<Guid>(DeclTVAIdProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DossierId
		{
			get { return this.GetValue<Guid>(DossierIdProperty); }
			set { this.SetValue<Guid>(DossierIdProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get { return this.GetValue<Guid>(IdProperty); }
			set { this.SetValue<Guid>(IdProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Decimal? MontantHTAffecteCredit
		{
			get { return this.GetValue<Decimal?>(MontantHTAffecteCreditProperty); }
			set { this.SetValue<Decimal?>(MontantHTAffecteCreditProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Decimal? MontantHTAffecteDebit
		{
			get { return this.GetValue<Decimal?>(MontantHTAffecteDebitProperty); }
			set { this.SetValue<Decimal?>(MontantHTAffecteDebitProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Decimal? MontantHTRegulCredit
		{
			get { return this.GetValue<Decimal?>(MontantHTRegulCreditProperty); }
			set { this.SetValue<Decimal?>(MontantHTRegulCreditProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Decimal? MontantHTRegulDebit
		{
			get { return this.GetValue<Decimal?>(MontantHTRegulDebitProperty); }
			set { this.SetValue<Decimal?>(MontantHTRegulDebitProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Decimal? MontantHTRepartiCredit
		{
			get { return this.GetValue<Decimal?>(MontantHTRepartiCreditProperty); }
			set { this.SetValue<Decimal?>(MontantHTRepartiCreditProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Decimal? MontantHTRepartiDebit
		{
			get { return this.GetValue<Decimal?>(MontantHTRepartiDebitProperty); }
			set { this.SetValue<Decimal?>(MontantHTRepartiDebitProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Decimal? MontantTTCAffecteCredit
		{
			get { return this.GetValue<Decimal?>(MontantTTCAffecteCreditProperty); }
			set { this.SetValue<Decimal?>(MontantTTCAffecteCreditProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Decimal? MontantTTCAffecteDebit
		{
			get { return this.GetValue<Decimal?>(MontantTTCAffecteDebitProperty); }
			set { this.SetValue<Decimal?>(MontantTTCAffecteDebitProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Decimal? MontantTTCARepartirCredit
		{
			get { return this.GetValue<Decimal?>(MontantTTCARepartirCreditProperty); }
			set { this.SetValue<Decimal?>(MontantTTCARepartirCreditProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Decimal? MontantTTCARepartirDebit
		{
			get { return this.GetValue<Decimal?>(MontantTTCARepartirDebitProperty); }
			set { this.SetValue<Decimal?>(MontantTTCARepartirDebitProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Decimal? MontantTVAAffecteCredit
		{
			get { return this.GetValue<Decimal?>(MontantTVAAffecteCreditProperty); }
			set { this.SetValue<Decimal?>(MontantTVAAffecteCreditProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Decimal? MontantTVAAffecteDebit
		{
			get { return this.GetValue<Decimal?>(MontantTVAAffecteDebitProperty); }
			set { this.SetValue<Decimal?>(MontantTVAAffecteDebitProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Decimal? MontantTVARegulCredit
		{
			get { return this.GetValue<Decimal?>(MontantTVARegulCreditProperty); }
			set { this.SetValue<Decimal?>(MontantTVARegulCreditProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Decimal? MontantTVARegulDebit
		{
			get { return this.GetValue<Decimal?>(MontantTVARegulDebitProperty); }
			set { this.SetValue<Decimal?>(MontantTVARegulDebitProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Decimal? MontantTVARepartiCredit
		{
			get { return this.GetValue<Decimal?>(MontantTVARepartiCreditProperty); }
			set { this.SetValue<Decimal?>(MontantTVARepartiCreditProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Decimal? MontantTVARepartiDebit
		{
			get { return this.GetValue<Decimal?>(MontantTVARepartiDebitProperty); }
			set { this.SetValue<Decimal?>(MontantTVARepartiDebitProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Decimal? PourcentageHTAffecte
		{
			get { return this.GetValue<Decimal?>(PourcentageHTAffecteProperty); }
			set { this.SetValue<Decimal?>(PourcentageHTAffecteProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Decimal? PourcentageTVAAffecte
		{
			get { return this.GetValue<Decimal?>(PourcentageTVAAffecteProperty); }
			set { this.SetValue<Decimal?>(PourcentageTVAAffecteProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DeclTVASyntheseId
		{
			get { return this.GetValue<Guid>(DeclTVASyntheseIdProperty); }
			set { this.SetValue<Guid>(DeclTVASyntheseIdProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateValeurLettrage
		{
			get { return this.GetValue<DateTime?>(DateValeurLettrageProperty); }
			set { this.SetValue<DateTime?>(DateValeurLettrageProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Boolean? EstIgnore
		{
			get { return this.GetValue<Boolean?>(EstIgnoreProperty); }
			set { this.SetValue<Boolean?>(EstIgnoreProperty, value); }
		}
		#endregion View properties
	}
}
