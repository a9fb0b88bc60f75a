using System;
using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercices
{
	public class ExerciceView : EntityViewBase<Exercice>
	{
		private const string GeneratorName = "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator";
		private const string GeneratorVersion = "12.33.0.0";

		public static readonly ViewValueProperty<ExerciceView, string> EtatExerciceVVPProperty = new ViewValueProperty<ExerciceView, string>("EtatExerciceVVP");

		public static readonly ViewValueProperty<ExerciceView, string> EtatImmoVVPProperty = new ViewValueProperty<ExerciceView, string>("EtatImmoVVP");

		public static readonly ViewValueProperty<ExerciceView, string> EtatEmpruntVVPProperty = new ViewValueProperty<ExerciceView, string>("EtatEmpruntVVP");

		public static readonly ViewValueProperty<ExerciceView, string> EtatStockVVPProperty = new ViewValueProperty<ExerciceView, string>("EtatStockVVP");

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityInstanceProperty<Exercice, ExerciceView> ExerciceViewInstance = new EntityInstanceProperty<Exercice, ExerciceView>();

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<Exercice, ExerciceView, int?> CodeProperty = new EntityValueProperty<Exercice, ExerciceView, int?>("Code");

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<Exercice, ExerciceView, string> CodeAlphaProperty = new EntityValueProperty<Exercice, ExerciceView, string>("CodeAlpha");

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<Exercice, ExerciceView, string> DernierNoPieceProperty = new EntityValueProperty<Exercice, ExerciceView, string>("DernierNoPiece");

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<Exercice, ExerciceView, int?> DernierNoTransfertProperty = new EntityValueProperty<Exercice, ExerciceView, int?>("DernierNoTransfert");

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<Exercice, ExerciceView, Guid> DossierIdProperty = new EntityValueProperty<Exercice, ExerciceView, Guid>("DossierId");

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<Exercice, ExerciceView, DateTime?> DtClotureProperty = new EntityValueProperty<Exercice, ExerciceView, DateTime?>("DtCloture");

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<Exercice, ExerciceView, DateTime?> DtDebProperty = new EntityValueProperty<Exercice, ExerciceView, DateTime?>("DtDeb");

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<Exercice, ExerciceView, DateTime?> DtFinProperty = new EntityValueProperty<Exercice, ExerciceView, DateTime?>("DtFin");

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<Exercice, ExerciceView, bool?> EstClosProvisoireProperty = new EntityValueProperty<Exercice, ExerciceView, bool?>("EstClosProvisoire");

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<Exercice, ExerciceView, bool?> EstSvgArchiveProperty = new EntityValueProperty<Exercice, ExerciceView, bool?>("EstSvgArchive");

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<Exercice, ExerciceView, EtatExercice> EtatContratIdProperty = new EntityValueProperty<Exercice, ExerciceView, EtatExercice>("EtatContratId");

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<Exercice, ExerciceView, EtatExercice> EtatEmpruntIdProperty = new EntityValueProperty<Exercice, ExerciceView, EtatExercice>("EtatEmpruntId");

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<Exercice, ExerciceView, EtatExercice> EtatExerciceIdProperty = new EntityValueProperty<Exercice, ExerciceView, EtatExercice>("EtatExerciceId");

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<Exercice, ExerciceView, EtatExercice> EtatImmoIdProperty = new EntityValueProperty<Exercice, ExerciceView, EtatExercice>("EtatImmoId");

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<Exercice, ExerciceView, EtatExercice> EtatStockIdProperty = new EntityValueProperty<Exercice, ExerciceView, EtatExercice>("EtatStockId");

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public static readonly EntityValueProperty<Exercice, ExerciceView, Guid> IdProperty = new EntityValueProperty<Exercice, ExerciceView, Guid>("Id");

		public ExerciceView()
		{
			ExerciceViewInstance.Initialized += ExerciceViewInstance_Initialized;
		}

		private void ExerciceViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<Exercice, ExerciceView> e)
		{
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.Cancel || e.EntityView != this)
			{
				return;
			}
			if (e.EntityView.EtatExerciceId == EtatExercice.Ouvert
				&& e.EntityView.EstClosProvisoire.Value)
			{
				this.EtatExerciceVVP = ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.ConsultationExercicesForm.ClosProvisoire");
			}
			else
			{
				this.EtatExerciceVVP = EnumHelper.GetResourceString(e.EntityView.EtatExerciceId);
			}
			this.EtatImmoVVP = EnumHelper.GetResourceString(e.EntityView.EtatImmoId);
			this.EtatEmpruntVVP = EnumHelper.GetResourceString(e.EntityView.EtatEmpruntId);
			this.EtatStockVVP = EnumHelper.GetResourceString(e.EntityView.EtatStockId);
		}

		public string EtatExerciceVVP
		{
			get { return this.GetValue<string>(EtatExerciceVVPProperty); }
			set { this.SetValue(EtatExerciceVVPProperty, value); }
		}

		public string EtatImmoVVP
		{
			get { return this.GetValue<string>(EtatImmoVVPProperty); }
			set { this.SetValue(EtatImmoVVPProperty, value); }
		}

		public string EtatEmpruntVVP
		{
			get { return this.GetValue<string>(EtatEmpruntVVPProperty); }
			set { this.SetValue(EtatEmpruntVVPProperty, value); }
		}

		public string EtatStockVVP
		{
			get { return this.GetValue<string>(EtatStockVVPProperty); }
			set { this.SetValue(EtatStockVVPProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public int? Code
		{
			get { return this.GetValue<int?>(CodeProperty); }
			set { this.SetValue(CodeProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public string CodeAlpha
		{
			get { return this.GetValue<string>(CodeAlphaProperty); }
			set { this.SetValue(CodeAlphaProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public string DernierNoPiece
		{
			get { return this.GetValue<string>(DernierNoPieceProperty); }
			set { this.SetValue(DernierNoPieceProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public int? DernierNoTransfert
		{
			get { return this.GetValue<int?>(DernierNoTransfertProperty); }
			set { this.SetValue(DernierNoTransfertProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public Guid DossierId
		{
			get { return this.GetValue<Guid>(DossierIdProperty); }
			set { this.SetValue(DossierIdProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public DateTime? DtCloture
		{
			get { return this.GetValue<DateTime?>(DtClotureProperty); }
			set { this.SetValue(DtClotureProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public DateTime? DtDeb
		{
			get { return this.GetValue<DateTime?>(DtDebProperty); }
			set { this.SetValue(DtDebProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public DateTime? DtFin
		{
			get { return this.GetValue<DateTime?>(DtFinProperty); }
			set { this.SetValue(DtFinProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public bool? EstClosProvisoire
		{
			get { return this.GetValue<bool?>(EstClosProvisoireProperty); }
			set { this.SetValue(EstClosProvisoireProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public bool? EstSvgArchive
		{
			get { return this.GetValue<bool?>(EstSvgArchiveProperty); }
			set { this.SetValue(EstSvgArchiveProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public EtatExercice EtatContratId
		{
			get { return this.GetValue<EtatExercice>(EtatContratIdProperty); }
			set { this.SetValue(EtatContratIdProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public EtatExercice EtatEmpruntId
		{
			get { return this.GetValue<EtatExercice>(EtatEmpruntIdProperty); }
			set { this.SetValue(EtatEmpruntIdProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public EtatExercice EtatExerciceId
		{
			get { return this.GetValue<EtatExercice>(EtatExerciceIdProperty); }
			set { this.SetValue(EtatExerciceIdProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public EtatExercice EtatImmoId
		{
			get { return this.GetValue<EtatExercice>(EtatImmoIdProperty); }
			set { this.SetValue(EtatImmoIdProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public EtatExercice EtatStockId
		{
			get { return this.GetValue<EtatExercice>(EtatStockIdProperty); }
			set { this.SetValue(EtatStockIdProperty, value); }
		}

		[GeneratedCode(GeneratorName, GeneratorVersion)]
		public Guid Id
		{
			get { return this.GetValue<Guid>(IdProperty); }
			set { this.SetValue(IdProperty, value); }
		}
	}

}
