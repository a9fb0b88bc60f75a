using System;
using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views
{
	public partial class MouvementTVAControleView
	{
		#region Public properties

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid CompteId
		{
			get { return GetValue(CompteIdProperty); }
			set { SetValue(CompteIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? Credit
		{
			get { return GetValue(CreditProperty); }
			set { SetValue(CreditProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DatePiece
		{
			get { return GetValue(DatePieceProperty); }
			set { SetValue(DatePieceProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? Debit
		{
			get { return GetValue(DebitProperty); }
			set { SetValue(DebitProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DossierId
		{
			get { return GetValue(DossierIdProperty); }
			set { SetValue(DossierIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid EcritureId
		{
			get { return GetValue(EcritureIdProperty); }
			set { SetValue(EcritureIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ExerciceId
		{
			get { return GetValue(ExerciceIdProperty); }
			set { SetValue(ExerciceIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid JournalId
		{
			get { return GetValue(JournalIdProperty); }
			set { SetValue(JournalIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleMouvement
		{
			get { return GetValue(LibelleMouvementProperty); }
			set { SetValue(LibelleMouvementProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibellePiece
		{
			get { return GetValue(LibellePieceProperty); }
			set { SetValue(LibellePieceProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid MouvementId
		{
			get { return GetValue(MouvementIdProperty); }
			set { SetValue(MouvementIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NumeroPiece
		{
			get { return GetValue(NumeroPieceProperty); }
			set { SetValue(NumeroPieceProperty, value); }
		}

		#endregion

		#region Fields

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<MouvementTVAControle, MouvementTVAControleView> MouvementTVAControleViewInstance =
			new EntityInstanceProperty<MouvementTVAControle, MouvementTVAControleView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, Guid> CompteIdProperty =
			new EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, Guid>("CompteId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, Nullable<decimal>> CreditProperty =
			new EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, Nullable<decimal>>("Credit");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, Nullable<DateTime>> DatePieceProperty =
			new EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, Nullable<DateTime>>("DatePiece");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, Nullable<decimal>> DebitProperty =
			new EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, Nullable<decimal>>("Debit");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, Guid> DossierIdProperty =
			new EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, Guid>("DossierId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, Guid> EcritureIdProperty =
			new EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, Guid>("EcritureId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, Guid> ExerciceIdProperty =
			new EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, Guid>("ExerciceId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, Guid> JournalIdProperty =
			new EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, Guid>("JournalId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, string> LibelleMouvementProperty =
			new EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, string>("LibelleMouvement");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, string> LibellePieceProperty =
			new EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, string>("LibellePiece");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, Guid> MouvementIdProperty =
			new EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, Guid>("MouvementId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, string> NumeroPieceProperty =
			new EntityValueProperty<MouvementTVAControle, MouvementTVAControleView, string>("NumeroPiece");

		#endregion
	}
}
