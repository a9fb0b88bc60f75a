using System.CodeDom.Compiler;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits
{
	public class DroitVisuelView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Parametres.Droits.DroitVisuel>
	{
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Parametres.Droits.DroitVisuel, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.DroitVisuelView> DroitVisuelViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Parametres.Droits.DroitVisuel, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.DroitVisuelView>();
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Parametres.Droits.DroitVisuel, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.DroitVisuelView, Lanlavik.CFGIP.General.Parametres.Droits.Droit, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.DroitView> DroitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Parametres.Droits.DroitVisuel, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.DroitVisuelView, Lanlavik.CFGIP.General.Parametres.Droits.Droit, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.DroitView>("Droit");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.DroitVisuel, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.DroitVisuelView, System.String> RoleCodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.DroitVisuel, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.DroitVisuelView, System.String>("RoleCode");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.DroitVisuel, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.DroitVisuelView, System.String> RoleLibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.DroitVisuel, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.DroitVisuelView, System.String>("RoleLibelle");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.DroitVisuel, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.DroitVisuelView, System.Nullable<System.Boolean>> EstActifProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.DroitVisuel, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.DroitVisuelView, System.Nullable<System.Boolean>>("EstActif");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.DroitVisuel, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.DroitVisuelView, System.Nullable<System.Boolean>> EstActifInitialProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.DroitVisuel, Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.DroitVisuelView, System.Nullable<System.Boolean>>("EstActifInitial");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.DroitView Droit
		{
			get
			{
				return base.GetValue<Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits.DroitView>(DroitProperty);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string RoleCode
		{
			get
			{
				return base.GetValue<System.String>(RoleCodeProperty);
			}
			set
			{
				 base.SetValue<System.String>(RoleCodeProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string RoleLibelle
		{
			get
			{
				return base.GetValue<System.String>(RoleLibelleProperty);
			}
			set
			{
				 base.SetValue<System.String>(RoleLibelleProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Nullable<System.Boolean> EstActif
		{
			get
			{
				return base.GetValue<System.Nullable<System.Boolean>>(EstActifProperty);
			}
			set
			{
				 base.SetValue<System.Nullable<System.Boolean>>(EstActifProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Nullable<System.Boolean> EstActifInitial
		{
			get
			{
				return base.GetValue<System.Nullable<System.Boolean>>(EstActifInitialProperty);
			}
			set
			{
				 base.SetValue<System.Nullable<System.Boolean>>(EstActifInitialProperty, value);
			}
		}
	}
}
