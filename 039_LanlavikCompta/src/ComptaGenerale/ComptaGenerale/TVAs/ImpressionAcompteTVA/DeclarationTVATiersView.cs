namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA
{
	using System.CodeDom.Compiler;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;

	/// <summary>
	/// Implémente une vue de l'objet DeclarationTVATiers.
	/// </summary>
	public class DeclarationTVATiersView : EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers>
	{
		#region Static instance description
		/// <summary>
		/// Identifie l'instance.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView> DeclarationTVATiersViewInstance = new EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView>();
		#endregion

		#region Properties description
		/// <summary>
		/// Identifie la propriété "CodeLettrage".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, string> CodeLettrageProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, string>("CodeLettrage");

		/// <summary>
		/// Identifie la propriété "CompteId".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, global::System.Guid> CompteIdProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, global::System.Guid>("CompteId");

		/// <summary>
		/// Identifie la propriété "DeclTVACodeId".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, global::System.Guid> DeclTVACodeIdProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, global::System.Guid>("DeclTVACodeId");

		/// <summary>
		/// Identifie la propriété "DeclTVAId".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, global::System.Guid> DeclTVAIdProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, global::System.Guid>("DeclTVAId");

		/// <summary>
		/// Identifie la propriété "DossierId".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, global::System.Guid> DossierIdProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, global::System.Guid>("DossierId");

		/// <summary>
		/// Identifie la propriété "Id".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, global::System.Guid> IdProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, global::System.Guid>("Id");

		/// <summary>
		/// Identifie la propriété "MontantHTAffecteCredit".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?> MontantHTAffecteCreditProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?>("MontantHTAffecteCredit");

		/// <summary>
		/// Identifie la propriété "MontantHTAffecteDebit".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?> MontantHTAffecteDebitProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?>("MontantHTAffecteDebit");

		/// <summary>
		/// Identifie la propriété "MontantHTRegulCredit".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?> MontantHTRegulCreditProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?>("MontantHTRegulCredit");

		/// <summary>
		/// Identifie la propriété "MontantHTRegulDebit".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?> MontantHTRegulDebitProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?>("MontantHTRegulDebit");

		/// <summary>
		/// Identifie la propriété "MontantHTRepartiCredit".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?> MontantHTRepartiCreditProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?>("MontantHTRepartiCredit");

		/// <summary>
		/// Identifie la propriété "MontantHTRepartiDebit".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?> MontantHTRepartiDebitProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?>("MontantHTRepartiDebit");

		/// <summary>
		/// Identifie la propriété "MontantTTCAffecteCredit".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?> MontantTTCAffecteCreditProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?>("MontantTTCAffecteCredit");

		/// <summary>
		/// Identifie la propriété "MontantTTCAffecteDebit".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?> MontantTTCAffecteDebitProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?>("MontantTTCAffecteDebit");

		/// <summary>
		/// Identifie la propriété "MontantTTCARepartirCredit".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?> MontantTTCARepartirCreditProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?>("MontantTTCARepartirCredit");

		/// <summary>
		/// Identifie la propriété "MontantTTCARepartirDebit".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?> MontantTTCARepartirDebitProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?>("MontantTTCARepartirDebit");

		/// <summary>
		/// Identifie la propriété "MontantTVAAffecteCredit".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?> MontantTVAAffecteCreditProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?>("MontantTVAAffecteCredit");

		/// <summary>
		/// Identifie la propriété "MontantTVAAffecteDebit".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?> MontantTVAAffecteDebitProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?>("MontantTVAAffecteDebit");

		/// <summary>
		/// Identifie la propriété "MontantTVARegulCredit".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?> MontantTVARegulCreditProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?>("MontantTVARegulCredit");

		/// <summary>
		/// Identifie la propriété "MontantTVARegulDebit".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?> MontantTVARegulDebitProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?>("MontantTVARegulDebit");

		/// <summary>
		/// Identifie la propriété "MontantTVARepartiCredit".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?> MontantTVARepartiCreditProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?>("MontantTVARepartiCredit");

		/// <summary>
		/// Identifie la propriété "MontantTVARepartiDebit".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?> MontantTVARepartiDebitProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?>("MontantTVARepartiDebit");

		/// <summary>
		/// Identifie la propriété "PourcentageHTAffecte".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?> PourcentageHTAffecteProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?>("PourcentageHTAffecte");

		/// <summary>
		/// Identifie la propriété "PourcentageTVAAffecte".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?> PourcentageTVAAffecteProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, decimal?>("PourcentageTVAAffecte");

		/// <summary>
		/// Identifie la propriété "DeclTVASyntheseId".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, global::System.Guid> DeclTVASyntheseIdProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, global::System.Guid>("DeclTVASyntheseId");

		/// <summary>
		/// Identifie la propriété "DateValeurLettrage".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, global::System.Nullable<global::System.DateTime>> DateValeurLettrageProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, global::System.Nullable<global::System.DateTime>>("DateValeurLettrage");

		/// <summary>
		/// Identifie la propriété "EstIgnore".
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, global::System.Nullable<bool>> EstIgnoreProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiers, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclarationTVATiersView, global::System.Nullable<bool>>("EstIgnore");
		#endregion

		#region Properties accessors
		/// <summary>
		/// Représente la propriété "CodeLettrage".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeLettrage
		{
			get { return GetValue(CodeLettrageProperty); }
			set	{ SetValue(CodeLettrageProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "CompteId".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid CompteId
		{
			get { return GetValue(CompteIdProperty); }
			set	{ SetValue(CompteIdProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "DeclTVACodeId".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid DeclTVACodeId
		{
			get { return GetValue(DeclTVACodeIdProperty); }
			set	{ SetValue(DeclTVACodeIdProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "DeclTVAId".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid DeclTVAId
		{
			get { return GetValue(DeclTVAIdProperty); }
			set	{ SetValue(DeclTVAIdProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "DossierId".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid DossierId
		{
			get { return GetValue(DossierIdProperty); }
			set	{ SetValue(DossierIdProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "Id".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid Id
		{
			get { return GetValue(IdProperty); }
			set	{ SetValue(IdProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "MontantHTAffecteCredit".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<decimal> MontantHTAffecteCredit
		{
			get { return GetValue(MontantHTAffecteCreditProperty); }
			set	{ SetValue(MontantHTAffecteCreditProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "MontantHTAffecteDebit".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<decimal> MontantHTAffecteDebit
		{
			get { return GetValue(MontantHTAffecteDebitProperty); }
			set	{ SetValue(MontantHTAffecteDebitProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "MontantHTRegulCredit".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<decimal> MontantHTRegulCredit
		{
			get { return GetValue(MontantHTRegulCreditProperty); }
			set	{ SetValue(MontantHTRegulCreditProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "MontantHTRegulDebit".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<decimal> MontantHTRegulDebit
		{
			get { return GetValue(MontantHTRegulDebitProperty); }
			set	{ SetValue(MontantHTRegulDebitProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "MontantHTRepartiCredit".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<decimal> MontantHTRepartiCredit
		{
			get { return GetValue(MontantHTRepartiCreditProperty); }
			set	{ SetValue(MontantHTRepartiCreditProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "MontantHTRepartiDebit".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<decimal> MontantHTRepartiDebit
		{
			get { return GetValue(MontantHTRepartiDebitProperty); }
			set	{ SetValue(MontantHTRepartiDebitProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "MontantTTCAffecteCredit".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<decimal> MontantTTCAffecteCredit
		{
			get { return GetValue(MontantTTCAffecteCreditProperty); }
			set	{ SetValue(MontantTTCAffecteCreditProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "MontantTTCAffecteDebit".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<decimal> MontantTTCAffecteDebit
		{
			get { return GetValue(MontantTTCAffecteDebitProperty); }
			set	{ SetValue(MontantTTCAffecteDebitProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "MontantTTCARepartirCredit".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<decimal> MontantTTCARepartirCredit
		{
			get { return GetValue(MontantTTCARepartirCreditProperty); }
			set	{ SetValue(MontantTTCARepartirCreditProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "MontantTTCARepartirDebit".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<decimal> MontantTTCARepartirDebit
		{
			get { return GetValue(MontantTTCARepartirDebitProperty); }
			set	{ SetValue(MontantTTCARepartirDebitProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "MontantTVAAffecteCredit".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<decimal> MontantTVAAffecteCredit
		{
			get { return GetValue(MontantTVAAffecteCreditProperty); }
			set	{ SetValue(MontantTVAAffecteCreditProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "MontantTVAAffecteDebit".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<decimal> MontantTVAAffecteDebit
		{
			get { return GetValue(MontantTVAAffecteDebitProperty); }
			set	{ SetValue(MontantTVAAffecteDebitProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "MontantTVARegulCredit".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<decimal> MontantTVARegulCredit
		{
			get { return GetValue(MontantTVARegulCreditProperty); }
			set	{ SetValue(MontantTVARegulCreditProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "MontantTVARegulDebit".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<decimal> MontantTVARegulDebit
		{
			get { return GetValue(MontantTVARegulDebitProperty); }
			set	{ SetValue(MontantTVARegulDebitProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "MontantTVARepartiCredit".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<decimal> MontantTVARepartiCredit
		{
			get { return GetValue(MontantTVARepartiCreditProperty); }
			set	{ SetValue(MontantTVARepartiCreditProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "MontantTVARepartiDebit".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<decimal> MontantTVARepartiDebit
		{
			get { return GetValue(MontantTVARepartiDebitProperty); }
			set	{ SetValue(MontantTVARepartiDebitProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "PourcentageHTAffecte".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<decimal> PourcentageHTAffecte
		{
			get { return GetValue(PourcentageHTAffecteProperty); }
			set	{ SetValue(PourcentageHTAffecteProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "PourcentageTVAAffecte".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<decimal> PourcentageTVAAffecte
		{
			get { return GetValue(PourcentageTVAAffecteProperty); }
			set	{ SetValue(PourcentageTVAAffecteProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "DeclTVASyntheseId".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid DeclTVASyntheseId
		{
			get { return GetValue(DeclTVASyntheseIdProperty); }
			set	{ SetValue(DeclTVASyntheseIdProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "DateValeurLettrage".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.DateTime> DateValeurLettrage
		{
			get { return GetValue(DateValeurLettrageProperty); }
			set	{ SetValue(DateValeurLettrageProperty, value); }
		}

		/// <summary>
		/// Représente la propriété "EstIgnore".
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<bool> EstIgnore
		{
			get { return GetValue(EstIgnoreProperty); }
			set	{ SetValue(EstIgnoreProperty, value); }
		}
		#endregion
	}
}
