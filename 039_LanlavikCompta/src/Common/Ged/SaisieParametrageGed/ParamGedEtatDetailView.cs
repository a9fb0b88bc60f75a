namespace Lanlavik.Compta.Common.Ged.SaisieParametrageGed
{
	using System;
	
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Windows.Data.Internal;
	using Lanlavik.Compta.Common;
	using Lanlavik.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using Lanlavik.Data;
	using Lanlavik.Windows;
	using System.Linq.Expressions;
	
	
	public class ParamGedEtatDetailView : EntityViewBase<ParamGedEtatDetail>
	{
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ParamGedEtatDetail, ParamGedEtatDetailView> ParamGedEtatDetailViewInstance = new EntityInstanceProperty<ParamGedEtatDetail, ParamGedEtatDetailView>();
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamGedEtatDetail, ParamGedEtatDetailView, Guid> IdProperty = new EntityValueProperty<ParamGedEtatDetail, ParamGedEtatDetailView, Guid>("Id");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamGedEtatDetail, ParamGedEtatDetailView, string> CodeEtatProperty = new EntityValueProperty<ParamGedEtatDetail, ParamGedEtatDetailView, string>("CodeEtat");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamGedEtatDetail, ParamGedEtatDetailView, string> LibelleEtatProperty = new EntityValueProperty<ParamGedEtatDetail, ParamGedEtatDetailView, string>("LibelleEtat");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamGedEtatDetail, ParamGedEtatDetailView, EnumOrigineParametrage> OrigineEtatProperty = new EntityValueProperty<ParamGedEtatDetail, ParamGedEtatDetailView, EnumOrigineParametrage>("OrigineEtat");
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ParamGedEtatDetail, ParamGedEtatDetailView, ParamGedDonneesEtat, ParamGedDonneesEtatView> DonneesProperty = new EntityReferenceProperty<ParamGedEtatDetail, ParamGedEtatDetailView, ParamGedDonneesEtat, ParamGedDonneesEtatView>("Donnees");

		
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
		public string CodeEtat
		{
			get
			{
				return this.GetValue<string>(CodeEtatProperty);
			}
			
			set
			{
				this.SetValue<string>(CodeEtatProperty, value);
			}
		}

		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleEtat
		{
			get
			{
				return this.GetValue<string>(LibelleEtatProperty);
			}
			
			set
			{
				this.SetValue<string>(LibelleEtatProperty, value);
			}
		}

		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.Common.EnumOrigineParametrage OrigineEtat
		{
			get
			{
				return this.GetValue<Lanlavik.Compta.Common.EnumOrigineParametrage>(OrigineEtatProperty);
			}
			
			set
			{
				this.SetValue<Lanlavik.Compta.Common.EnumOrigineParametrage>(OrigineEtatProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ParamGedDonneesEtatView Donnees
		{
			get
			{
				return this.GetValue<ParamGedDonneesEtatView>(DonneesProperty);
			}
			
		}

		#endregion
	}
}
