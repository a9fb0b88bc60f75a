namespace Lanlavik.Compta.Common.Ged.SaisieParametrageGed
{
	using System;
	using System.Windows.Media;
	
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Windows.Data.Internal;
	using Lanlavik.Compta.Common;
	using Lanlavik.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using Lanlavik.Data;
	using Lanlavik.Windows;
	using System.Linq.Expressions;
	
	
	public class ParamGedEtatView : EntityViewBase<ParamGedEtat>
	{
		public static readonly ViewValueProperty<ParamGedEtatView, Nullable<EnumBooleen>> EnumConfirmationUtilisateurProperty = new ViewValueProperty<ParamGedEtatView, Nullable<EnumBooleen>>("EnumConfirmationUtilisateur", ViewPropertyOptions.None);
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ParamGedEtat, ParamGedEtatView> ParamGedEtatViewInstance = new EntityInstanceProperty<ParamGedEtat, ParamGedEtatView>();
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamGedEtat, ParamGedEtatView, Guid> IdProperty = new EntityValueProperty<ParamGedEtat, ParamGedEtatView, Guid>("Id");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamGedEtat, ParamGedEtatView, EnumOrigineParametrage> OrigineParametrageProperty = new EntityValueProperty<ParamGedEtat, ParamGedEtatView, EnumOrigineParametrage>("OrigineParametrage");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamGedEtat, ParamGedEtatView, string> CodeSectionPdfProperty = new EntityValueProperty<ParamGedEtat, ParamGedEtatView, string>("CodeSectionPdf");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamGedEtat, ParamGedEtatView, string> CodeSectionPublicationProperty = new EntityValueProperty<ParamGedEtat, ParamGedEtatView, string>("CodeSectionPublication");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamGedEtat, ParamGedEtatView, Nullable<EnumTypeAction>> ActionProperty = new EntityValueProperty<ParamGedEtat, ParamGedEtatView, Nullable<EnumTypeAction>>("Action");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamGedEtat, ParamGedEtatView, Nullable<bool>> ConfirmationUtilisateurProperty = new EntityValueProperty<ParamGedEtat, ParamGedEtatView, Nullable<bool>>("ConfirmationUtilisateur");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ParamGedEtat, ParamGedEtatView, ParamGedTypeEtatDetail, ParamGedTypeEtatDetailView> TypeEtatDetailsProperty = new EntityListProperty<ParamGedEtat, ParamGedEtatView, ParamGedTypeEtatDetail, ParamGedTypeEtatDetailView>("TypeEtatDetails");

		static ParamGedEtatView()
		{

			((ValuePropertyDescriptor<ParamGedEtat, ParamGedEtatView, string>)CodeSectionPdfProperty).IsNullable = true;
			((ValuePropertyDescriptor<ParamGedEtat, ParamGedEtatView, Nullable<EnumTypeAction>>)ActionProperty).IsNullable = true;
			((ValuePropertyDescriptor<ParamGedEtat, ParamGedEtatView, Nullable<bool>>)ConfirmationUtilisateurProperty).IsNullable = true;
			ParamGedEtatViewInstance.Validating += new System.EventHandler<EntityInstancePropertyValidatingEventArgs<ParamGedEtat, ParamGedEtatView>>(ParamGedEtatViewInstance_Validating);
		}
			
		private static void ParamGedEtatViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ParamGedEtat, ParamGedEtatView> e)
		{
			if(!e.EntityView.Action.HasValue)
			e.BusinessResult.AddError<EnumTypeAction?>(() => e.EntityView.Action, BusinessErrorKindsCompta.Ged.ActionParDefautObligatoire, BusinessErrorResCompta.Ged.ActionParDefautObligatoire);

			if(!e.EntityView.EnumConfirmationUtilisateur.HasValue)
			e.BusinessResult.AddError<EnumBooleen?>(() => e.EntityView.EnumConfirmationUtilisateur, BusinessErrorKindsCompta.Ged.ConfirmationParDefautObligatoire, BusinessErrorResCompta.Ged.ConfirmationParDefautObligatoire);

		}
	
		#region Calculated properties
		
		[Lanlavik.Data.DependOnAttribute("OrigineParametrage")]
		public bool IsParametrageEtatPersonnalise
		{
			get
			{
				return OrigineParametrage == EnumOrigineParametrage.Personnalise;
			}
			
		}
		
		[Lanlavik.Data.DependOnAttribute("CodeSectionPdf")]
		public System.Windows.Media.SolidColorBrush ApparenceCodeSectionPdfDefaut
		{
			get
			{
				return GedRulesVisuel.ApparenceCodeSection(CodeSectionPdf, this.Module);
			}
			
		}
		
		[Lanlavik.Data.DependOnAttribute("CodeSectionPdf")]
		public string ContenuToolTipCodeSectionPdfDefaut
		{
			get
			{
				return GedRulesVisuel.ContenuToolTipCodeSection(CodeSectionPdf, ApparenceCodeSectionPdfDefaut);
			}
			
		}
		
		[Lanlavik.Data.DependOnAttribute("CodeSectionPublication")]
		public System.Windows.Media.SolidColorBrush ApparenceCodeSectionPublicationDefaut
		{
			get
			{
				return GedRulesVisuel.ApparenceCodeSection(CodeSectionPublication, this.Module);
			}
			
		}
		
		[Lanlavik.Data.DependOnAttribute("CodeSectionPublication")]
		public string ContenuToolTipCodeSectionPublicationDefaut
		{
			get
			{
				return GedRulesVisuel.ContenuToolTipCodeSection(CodeSectionPublication, ApparenceCodeSectionPublicationDefaut);
			}
			
		}
		
		#endregion
		
		#region Properties visibles par l'UI
		
		[Lanlavik.Data.DependOnAttribute("ConfirmationUtilisateur")]
		public Nullable<EnumBooleen> EnumConfirmationUtilisateur
		{
			get
			{
				return EnumBooleenHelper.BoolVersEnumBooleen(this.ConfirmationUtilisateur);
			}
			
			set
			{
				this.SetValue<Nullable<EnumBooleen>>(EnumConfirmationUtilisateurProperty, value);
				this.ConfirmationUtilisateur = EnumBooleenHelper.EnumBooleenVersBool(value);
			}
		}
		
		#endregion
		
		#region Properties describing the underlying data
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get
			{
				return this.GetValue<Guid>(IdProperty);
			}
			
			set
			{
				this.SetValue<Guid>(IdProperty, value);
			}
		}

		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.Common.EnumOrigineParametrage OrigineParametrage
		{
			get
			{
				return this.GetValue<Lanlavik.Compta.Common.EnumOrigineParametrage>(OrigineParametrageProperty);
			}
			
			set
			{
				this.SetValue<Lanlavik.Compta.Common.EnumOrigineParametrage>(OrigineParametrageProperty, value);
			}
		}

		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeSectionPdf
		{
			get
			{
				return this.GetValue<string>(CodeSectionPdfProperty);
			}
			
			set
			{
				this.SetValue<string>(CodeSectionPdfProperty, value);
			}
		}

		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeSectionPublication
		{
			get
			{
				return this.GetValue<string>(CodeSectionPublicationProperty);
			}
			
			set
			{
				this.SetValue<string>(CodeSectionPublicationProperty, value);
			}
		}

		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.Common.EnumTypeAction? Action
		{
			get
			{
				return this.GetValue<Lanlavik.Compta.Common.EnumTypeAction?>(ActionProperty);
			}
			
			set
			{
				this.SetValue<Lanlavik.Compta.Common.EnumTypeAction?>(ActionProperty, value);
			}
		}

		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? ConfirmationUtilisateur
		{
			get
			{
				return this.GetValue<Nullable<bool>>(ConfirmationUtilisateurProperty);
			}
			
			set
			{
				this.SetValue<Nullable<bool>>(ConfirmationUtilisateurProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<ParamGedTypeEtatDetailView> TypeEtatDetails
		{
			get
			{
				return this.GetValue<ListView<ParamGedTypeEtatDetailView>>(TypeEtatDetailsProperty);
			}
			
		}

		#endregion
	}
}
