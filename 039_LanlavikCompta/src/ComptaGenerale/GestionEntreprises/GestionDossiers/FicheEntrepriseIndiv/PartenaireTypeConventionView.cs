using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta;
using Lanlavik.CFGIP.General.Parametres;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv
{
	
		
		public class PartenaireTypeConventionView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTypeConvention>
		{
		
			#region Instance property
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTypeConvention, PartenaireTypeConventionView> PartenaireTypeConventionViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTypeConvention, PartenaireTypeConventionView>();
			#endregion
			
			#region Entity properties
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTypeConvention, PartenaireTypeConventionView, System.Guid> TypeConventionIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTypeConvention, PartenaireTypeConventionView, System.Guid>("TypeConventionId");

			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTypeConvention, PartenaireTypeConventionView, System.Nullable<System.DateTime>> DateDebutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTypeConvention, PartenaireTypeConventionView, System.Nullable<System.DateTime>>("DateDebut");

			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTypeConvention, PartenaireTypeConventionView, System.Nullable<System.DateTime>> DateFinProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTypeConvention, PartenaireTypeConventionView, System.Nullable<System.DateTime>>("DateFin");

			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTypeConvention, PartenaireTypeConventionView, System.Guid> PartenaireIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTypeConvention, PartenaireTypeConventionView, System.Guid>("PartenaireId");
			#endregion
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public System.Guid TypeConventionId
			{
				get
				{
					return base.GetValue<System.Guid>(TypeConventionIdProperty);
				}
				set
				{
					base.SetValue<System.Guid>(TypeConventionIdProperty, value);
				}
			}
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public System.Nullable<System.DateTime> DateDebut
			{
				get
				{
					return base.GetValue<System.Nullable<System.DateTime>>(DateDebutProperty);
				}
				set
				{
					base.SetValue<System.Nullable<System.DateTime>>(DateDebutProperty, value);
				}
			}
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public System.Nullable<System.DateTime> DateFin
			{
				get
				{
					return base.GetValue<System.Nullable<System.DateTime>>(DateFinProperty);
				}
				set
				{
					base.SetValue<System.Nullable<System.DateTime>>(DateFinProperty, value);
				}
			}
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public System.Guid PartenaireId
			{
				get
				{
					return base.GetValue<System.Guid>(PartenaireIdProperty);
				}
				set
				{
					base.SetValue<System.Guid>(PartenaireIdProperty, value);
				}
			}
		}
	
}
