using System;
using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
using Lanlavik.Windows;



namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage
{
	/// <summary>
	/// .Net Class View for entity MouvementNonLettreUI
	/// </summary>
	public class MouvementNonLettreUIView : EntityViewBase<MouvementNonLettreUI>
	{
		#region Statiques
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<MouvementNonLettreUI, MouvementNonLettreUIView> MouvementNonLettreUIViewInstance;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, System.Guid> MouvementIdProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, System.Nullable<System.DateTime>> DatePieceProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, System.Nullable<System.DateTime>> DateModificationProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, string> NoPieceProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, string> NumeroProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, string> CodeJournalProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, string> LibelleProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, string> LibellePieceProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, System.Nullable<System.Guid>> LettrageIdProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, string> CodeLettrageProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, System.Nullable<decimal>> MontantDebitProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, System.Nullable<decimal>> MontantCreditProperty;

		static MouvementNonLettreUIView()
		{
			MouvementNonLettreUIViewInstance = new EntityInstanceProperty<MouvementNonLettreUI, MouvementNonLettreUIView>();
			MouvementIdProperty = new EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, System.Guid>("MouvementId");
			DatePieceProperty = new EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, System.Nullable<System.DateTime>>("DatePiece");
			DateModificationProperty = new EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, System.Nullable<System.DateTime>>("DateModification");
			NoPieceProperty = new EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, string>("NoPiece");
			NumeroProperty = new EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, string>("Numero");
			CodeJournalProperty = new EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, string>("CodeJournal");
			LibelleProperty = new EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, string>("Libelle");
			LibellePieceProperty = new EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, string>("LibellePiece");
			LettrageIdProperty = new EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, System.Nullable<System.Guid>>("LettrageId");
			CodeLettrageProperty = new EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, string>("CodeLettrage");
			MontantDebitProperty = new EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, System.Nullable<decimal>>("MontantDebit");
			MontantCreditProperty = new EntityValueProperty<MouvementNonLettreUI, MouvementNonLettreUIView, System.Nullable<decimal>>("MontantCredit");

			Montant.ParametrerPropertyMontant<MouvementNonLettreUI, MouvementNonLettreUIView>(MontantDebitProperty);
			Montant.ParametrerPropertyMontant<MouvementNonLettreUI, MouvementNonLettreUIView>(MontantCreditProperty);
		}
		#endregion


		[DependOn("CodeLettrage")]
		public string CodeLettrageVisuel  { get { return !string.IsNullOrEmpty(this.CodeLettrage) ? "#" + this.CodeLettrage : string.Empty; } }


		#region Accesseurs
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid MouvementId
		{
			get { return GetValue(MouvementIdProperty); }
			set { SetValue(MouvementIdProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DatePiece
		{
			get { return GetValue(DatePieceProperty); }
			set { SetValue(DatePieceProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateModification
		{
			get { return GetValue(DateModificationProperty); }
			set { SetValue(DateModificationProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NoPiece
		{
			get { return GetValue(NoPieceProperty); }
			set { SetValue(NoPieceProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Numero
		{
			get { return GetValue(NumeroProperty); }
			set { SetValue(NumeroProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeJournal
		{
			get { return GetValue(CodeJournalProperty); }
			set { SetValue(CodeJournalProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get { return GetValue(LibelleProperty); }
			set { SetValue(LibelleProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibellePiece
		{
			get { return GetValue(LibellePieceProperty); }
			set { SetValue(LibellePieceProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Guid> LettrageId
		{
			get { return GetValue(LettrageIdProperty); }
			set { SetValue(LettrageIdProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeLettrage
		{
			get { return GetValue(CodeLettrageProperty); }
			set { SetValue(CodeLettrageProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<decimal> MontantDebit
		{
			get { return GetValue(MontantDebitProperty); }
			set { SetValue(MontantDebitProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<decimal> MontantCredit
		{
			get { return GetValue(MontantCreditProperty); }
			set { SetValue(MontantCreditProperty, value); }
		}
		#endregion
	}
}
