using System;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamActivite
{
	/// <summary>
	/// Classe de représentation de l'entité Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamActivite.Axe
	/// </summary>
	public class AxeView : EntityViewBase<Axe>
	{
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Axe, AxeView> AxeViewInstance = new EntityInstanceProperty<Axe, AxeView>();

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Axe, AxeView, System.Guid> IdProperty = new EntityValueProperty<Axe, AxeView, System.Guid>("Id");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Axe, AxeView, System.Guid> DossierIdProperty = new EntityValueProperty<Axe, AxeView, System.Guid>("DossierId");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Axe, AxeView, System.Guid> ExerciceIdProperty = new EntityValueProperty<Axe, AxeView, System.Guid>("ExerciceId");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Axe, AxeView, string> CodeProperty = new EntityValueProperty<Axe, AxeView, string>("Code");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Axe, AxeView, string> CodeActiNonAffecteProperty = new EntityValueProperty<Axe, AxeView, string>("CodeActiNonAffecte");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Axe, AxeView, string> LibelleProperty = new EntityValueProperty<Axe, AxeView, string>("Libelle");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Axe, AxeView, System.Nullable<int>> OrdreProperty = new EntityValueProperty<Axe, AxeView, System.Nullable<int>>("Ordre");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Axe, AxeView, System.Nullable<bool>> EstAffectableMvtProperty = new EntityValueProperty<Axe, AxeView, System.Nullable<bool>>("EstAffectableMvt");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Axe, AxeView, System.Nullable<bool>> EstStructureProperty = new EntityValueProperty<Axe, AxeView, System.Nullable<bool>>("EstStructure");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get
			{
				return this.GetValue(IdProperty);
			}
			set
			{
				this.SetValue(IdProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DossierId
		{
			get
			{
				return this.GetValue(DossierIdProperty);
			}
			set
			{
				this.SetValue(DossierIdProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid ExerciceId
		{
			get
			{
				return this.GetValue(ExerciceIdProperty);
			}
			set
			{
				this.SetValue(ExerciceIdProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			get
			{
				return this.GetValue(CodeProperty);
			}
			set
			{
				this.SetValue(CodeProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeActiNonAffecte
		{
			get
			{
				return this.GetValue(CodeActiNonAffecteProperty);
			}
			set
			{
				this.SetValue(CodeActiNonAffecteProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return this.GetValue(LibelleProperty);
			}
			set
			{
				this.SetValue(LibelleProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<int> Ordre
		{
			get
			{
				return this.GetValue(OrdreProperty);
			}
			set
			{
				this.SetValue(OrdreProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstAffectableMvt
		{
			get
			{
				return this.GetValue(EstAffectableMvtProperty);
			}
			set
			{
				this.SetValue(EstAffectableMvtProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstStructure
		{
			get
			{
				return this.GetValue(EstStructureProperty);
			}
			set
			{
				this.SetValue(EstStructureProperty, value);
			}
		}
	}
}
