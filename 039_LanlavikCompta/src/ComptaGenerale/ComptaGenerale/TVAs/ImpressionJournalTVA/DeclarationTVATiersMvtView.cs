#pragma warning disable CS1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionJournalTVA
{
	using System;
	using System.CodeDom.Compiler;
	using System.Linq.Expressions;
	
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;



	public class DeclarationTVATiersMvtView : EntityViewBase<DeclarationTVATiersMvt>
	{
	
		#region Statics properties
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView> DeclarationTVATiersMvtViewInstance = new EntityInstanceProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView>();
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.String> CodeJournalProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.String>("CodeJournal");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.String> CodeLettrageProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.String>("CodeLettrage");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Guid> CompteIdProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Guid>("CompteId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Nullable<System.DateTime>> DateFactureProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Nullable<System.DateTime>>("DateFacture");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Nullable<System.DateTime>> DatePieceProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Nullable<System.DateTime>>("DatePiece");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Nullable<System.DateTime>> DateValeurLettrageProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Nullable<System.DateTime>>("DateValeurLettrage");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Guid> DeclTVAIdProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Guid>("DeclTVAId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Guid> DossierIdProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Guid>("DossierId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Guid> IdProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Guid>("Id");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.String> LibelleMouvementProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.String>("LibelleMouvement");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Nullable<ModeTraitementEncais>> ModeTraitementEncaisProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Nullable<ModeTraitementEncais>>("ModeTraitementEncais");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Nullable<System.Decimal>> MontantAutreCreditProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Nullable<System.Decimal>>("MontantAutreCredit");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Nullable<System.Decimal>> MontantAutreDebitProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Nullable<System.Decimal>>("MontantAutreDebit");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Nullable<System.Decimal>> MontantTTCCreditProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Nullable<System.Decimal>>("MontantTTCCredit");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Nullable<System.Decimal>> MontantTTCDebitProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Nullable<System.Decimal>>("MontantTTCDebit");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Nullable<System.Guid>> MouvementIdProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Nullable<System.Guid>>("MouvementId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.String> NumeroPieceProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.String>("NumeroPiece");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Nullable<System.Boolean>> EstIgnoreProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Nullable<System.Boolean>>("EstIgnore");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, DeclarationTVATiersDetail, DeclarationTVATiersDetailView> ListeTVATiersDetailProperty = new EntityListProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, DeclarationTVATiersDetail, DeclarationTVATiersDetailView>("ListeTVATiersDetail");
		#endregion
		#region Properties
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String CodeJournal
		{
			get { return GetValue<System.String>(CodeJournalProperty); }
			set { SetValue<System.String>(CodeJournalProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String CodeLettrage
		{
			get { return GetValue<System.String>(CodeLettrageProperty); }
			set { SetValue<System.String>(CodeLettrageProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid CompteId
		{
			get { return GetValue<System.Guid>(CompteIdProperty); }
			set { SetValue<System.Guid>(CompteIdProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateFacture
		{
			get { return GetValue<System.Nullable<System.DateTime>>(DateFactureProperty); }
			set { SetValue<System.Nullable<System.DateTime>>(DateFactureProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DatePiece
		{
			get { return GetValue<System.Nullable<System.DateTime>>(DatePieceProperty); }
			set { SetValue<System.Nullable<System.DateTime>>(DatePieceProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateValeurLettrage
		{
			get { return GetValue<System.Nullable<System.DateTime>>(DateValeurLettrageProperty); }
			set { SetValue<System.Nullable<System.DateTime>>(DateValeurLettrageProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DeclTVAId
		{
			get { return GetValue<System.Guid>(DeclTVAIdProperty); }
			set { SetValue<System.Guid>(DeclTVAIdProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DossierId
		{
			get { return GetValue<System.Guid>(DossierIdProperty); }
			set { SetValue<System.Guid>(DossierIdProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get { return GetValue<System.Guid>(IdProperty); }
			set { SetValue<System.Guid>(IdProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String LibelleMouvement
		{
			get { return GetValue<System.String>(LibelleMouvementProperty); }
			set { SetValue<System.String>(LibelleMouvementProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<ModeTraitementEncais> ModeTraitementEncais
		{
			get { return GetValue<System.Nullable<ModeTraitementEncais>>(ModeTraitementEncaisProperty); }
			set { SetValue<System.Nullable<ModeTraitementEncais>>(ModeTraitementEncaisProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantAutreCredit
		{
			get { return GetValue<System.Nullable<System.Decimal>>(MontantAutreCreditProperty); }
			set { SetValue<System.Nullable<System.Decimal>>(MontantAutreCreditProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantAutreDebit
		{
			get { return GetValue<System.Nullable<System.Decimal>>(MontantAutreDebitProperty); }
			set { SetValue<System.Nullable<System.Decimal>>(MontantAutreDebitProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantTTCCredit
		{
			get { return GetValue<System.Nullable<System.Decimal>>(MontantTTCCreditProperty); }
			set { SetValue<System.Nullable<System.Decimal>>(MontantTTCCreditProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantTTCDebit
		{
			get { return GetValue<System.Nullable<System.Decimal>>(MontantTTCDebitProperty); }
			set { SetValue<System.Nullable<System.Decimal>>(MontantTTCDebitProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Guid> MouvementId
		{
			get { return GetValue<System.Nullable<System.Guid>>(MouvementIdProperty); }
			set { SetValue<System.Nullable<System.Guid>>(MouvementIdProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String NumeroPiece
		{
			get { return GetValue<System.String>(NumeroPieceProperty); }
			set { SetValue<System.String>(NumeroPieceProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstIgnore
		{
			get { return GetValue<System.Nullable<System.Boolean>>(EstIgnoreProperty); }
			set { SetValue<System.Nullable<System.Boolean>>(EstIgnoreProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<DeclarationTVATiersDetailView> ListeTVATiersDetail
		{
			get { return GetValue<ListView<DeclarationTVATiersDetailView>>(ListeTVATiersDetailProperty); }
		}
		#endregion
	}



}

#pragma warning restore CS1591
